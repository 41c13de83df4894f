/*
 * Names one file system entry in a request by its location type, file system type and location
 * string.
 */
using System.Runtime.Serialization;
using fensaren.Integration.DTO.ArchiveService.ObjectContainers;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    [DataContract]
    public class FileSystemRequestItem
    {
        #region Properties

        [DataMember]
        public LocalFileLocationType LocationType { get; set; }
        [DataMember]
        public FileSystemType FileSystemType { get; set; }
        /// <summary>
        /// Request comparisons match entries by this string alone, using exact case-sensitive
        /// equality.
        /// </summary>
        [DataMember]
        public string FileLocation { get; set; }
        #endregion
    }
}
