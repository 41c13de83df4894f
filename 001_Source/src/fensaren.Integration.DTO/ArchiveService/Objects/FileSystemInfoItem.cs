/*
 * Common fields shared by file and directory entries: full and short names, creation and
 * modification times, existence, a 64-bit size, string attributes and a line data type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    [DataContract]
    public class FileSystemInfoItem
    {
        #region Properties

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public DateTime ModifiedDate { get; set; }

        [DataMember]
        public bool Exists { get; set; }

        [DataMember]
        public Int64 FileSize { get; set; }

        /// <summary>
        /// Keys must be unique, as in any Dictionary; the constructor makes it empty rather than
        /// null.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> Attributes { get; set; }

        [DataMember]
        public LineDataType LineDataType { get; set; }

        #endregion

        #region Constructor

        public FileSystemInfoItem()
        {
            // Names are not set here and start null, while both times start at DateTime.MinValue.
            CreatedDate = DateTime.MinValue;
            ModifiedDate = DateTime.MinValue;
            Attributes = new Dictionary<string, string>();
        }
        #endregion
    }
}
