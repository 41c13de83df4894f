/*
 * Directory entry that can hold child file and directory entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    [DataContract]
    public class DirectoryInfoItem : FileSystemInfoItem
    {
        #region Properties

        [DataMember]
        public List<FileSystemInfoItem> Children { get; set; }
        /// <summary>
        /// This count is set separately from Children; nothing here keeps it equal to
        /// Children.Count, and Children starts null.
        /// </summary>
        [DataMember]
        public int ChildrenCount { get; set; }
        #endregion
    }
}
