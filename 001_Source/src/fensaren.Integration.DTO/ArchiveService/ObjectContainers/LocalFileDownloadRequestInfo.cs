/*
 * Request to download one local file, described by a single file system item.
 */
namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    #region Using Directives

    using System.Runtime.Serialization;

    using fensaren.Integration.DTO.ArchiveService.Objects;

    #endregion

    [DataContract]
    public class LocalFileDownloadRequestInfo : BaseRequestInfo
    {
        #region Constructors and Destructors

        /// <summary>
        /// HotelInfo is left null here, so the inherited CompareByProp throws unless HotelInfo is
        /// assigned first.
        /// </summary>
        public LocalFileDownloadRequestInfo()
        {
            this.FileSystemRequest = new FileSystemRequestItem();
        }

        #endregion

        #region Properties

        [DataMember]
        public FileSystemRequestItem FileSystemRequest { get; set; }

        #endregion
    }
}
