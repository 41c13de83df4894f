/*
 * Names a group of files; Active is a nullable timestamp.
 */
using System;

namespace fensaren.Integration.DTO.JalvevoModels
{
    public class FileGroup
    {
        public int FileGroupId { get; set; }
        public string FileGroupName { get; set; }
        public DateTime? Active { get; set; }
    }
}
