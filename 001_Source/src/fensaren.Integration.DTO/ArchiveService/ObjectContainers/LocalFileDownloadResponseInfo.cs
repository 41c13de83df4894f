/*
 * Response carrying information about one downloaded local file.
 */
namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    #region Using Directives

    using System.Runtime.Serialization;

    using fensaren.Integration.DTO.ArchiveService.Objects;

    #endregion

    [DataContract]
    public class LocalFileDownloadResponseInfo : BaseResponseInfo
    {
        #region Constructors and Destructors

        /// <summary>
        /// Only FileInfo is created here. The inherited HotelInfo and RequestInfo stay null until
        /// they are set.
        /// </summary>
        public LocalFileDownloadResponseInfo()
        {
            this.FileInfo = new FileInfoItem();
        }

        #endregion

        #region Properties

        [DataMember]
        public FileInfoItem FileInfo { get; set; }

        #endregion
    }
}
