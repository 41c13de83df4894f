/*
 * Result of listing one folder: request and response times, the folder location, the entries found
 * and whether the listing finished.
 */
using System;
using System.Collections.Generic;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public class FileListParserObjectInfo
    {
        public DateTime RequestTime { get; set; }
        public DateTime ResponseTime { get; set; }
        public string FolderLocation { get; set; }
        public List<FileSystemInfoItem> FileAndFolders { get; set; }
        public bool Completed { get; set; }

        /// <summary>
        /// Times start at DateTime.MinValue and Completed at false.
        /// </summary>
        public FileListParserObjectInfo()
        {
            RequestTime = DateTime.MinValue;
            ResponseTime = DateTime.MinValue;
            FolderLocation = string.Empty;
            FileAndFolders = new List<FileSystemInfoItem>();
            Completed = false;
        }
    }
}
