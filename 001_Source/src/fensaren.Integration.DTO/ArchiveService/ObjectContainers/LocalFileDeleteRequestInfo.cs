/*
 * Request to delete local files, carrying the items to delete and a nested list request.
 */
namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    #region Using Directives

    using System.Runtime.Serialization;

    using fensaren.Integration.DTO.ArchiveService.Objects;

    #endregion

    [DataContract]
    public class LocalFileDeleteRequestInfo : BaseRequestInfo
    {
        #region Constructors and Destructors

        /// <summary>
        /// Starts with an empty item array and a fresh nested list request. The nested request gets
        /// its own new HotelInfo, so no member starts null.
        /// </summary>
        public LocalFileDeleteRequestInfo()
        {
            this.HotelInfo = new HotelInfoItem();
            this.FileSystemRequests = new FileSystemRequestItem[] { };
            this.FileListRequestInfo = new LocalFileListRequestInfo();
        }

        #endregion

        #region Properties

        [DataMember]
        public FileSystemRequestItem[] FileSystemRequests { get; set; }

        [DataMember]
        public LocalFileListRequestInfo FileListRequestInfo { get; set; }

        #endregion
    }
}
