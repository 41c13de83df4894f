/*
 * File entry that can carry the file's raw bytes in FileContent, which is null until set.
 */
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    [DataContract]
    public class FileInfoItem : FileSystemInfoItem
    {
        #region Properties

        [DataMember]
        public byte[] FileContent { get; set; }
        #endregion
    }
}
