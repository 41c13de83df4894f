/*
 * Request to copy local files, holding the items to copy, a nested list request, the target
 * location kind and an optional session-id prefix.
 */
namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    using System.Runtime.Serialization;

    using fensaren.Integration.DTO.ArchiveService.Objects;

    [DataContract]
    public class LocalFileCopyRequestInfo : BaseRequestInfo
    {
        /// <summary>
        /// Sets the array and the nested request non-null. FolderLocationType keeps its default,
        /// Unknown.
        /// </summary>
        public LocalFileCopyRequestInfo()
        {
            this.HotelInfo = new HotelInfoItem();
            this.FileSystemRequests = new FileSystemRequestItem[] { };
            this.FileListRequestInfo = new LocalFileListRequestInfo();
        }

        [DataMember]
        public FileSystemRequestItem[] FileSystemRequests { get; set; }

        [DataMember]
        public LocalFileListRequestInfo FileListRequestInfo { get; set; }

        [DataMember]
        public LocalFileLocationType FolderLocationType { get; set; }

        /// <summary>
        /// The SessionId here is a separate property from the inherited SessionKey.
        /// </summary>
        [DataMember]
        public bool PrefixWithSessionId { get; set; }

        [DataMember]
        public string SessionId { get; set; }
    }
}
