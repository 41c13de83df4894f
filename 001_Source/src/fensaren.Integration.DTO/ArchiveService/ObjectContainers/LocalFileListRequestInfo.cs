/*
 * Request to list local files, given as file system items, with hotel identity from the base.
 */
namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    #region Using Directives

    using System.Runtime.Serialization;

    using fensaren.Integration.DTO.ArchiveService.Objects;

    #endregion

    [DataContract]
    public class LocalFileListRequestInfo : BaseRequestInfo
    {
        #region Constructors and Destructors

        /// <summary>
        /// Both members start non-null, and the item array starts empty.
        /// </summary>
        public LocalFileListRequestInfo()
        {
            this.HotelInfo = new HotelInfoItem();
            this.FileSystemRequests = new FileSystemRequestItem[] { };
        }

        #endregion

        #region Properties

        [DataMember]
        public FileSystemRequestItem[] FileSystemRequests { get; set; }

        #endregion
    }
}
