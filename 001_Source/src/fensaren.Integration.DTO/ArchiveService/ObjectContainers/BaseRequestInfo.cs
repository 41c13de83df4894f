/*
 * Root of the request messages, adding hotel identity to the message envelope and a virtual
 * comparison that subclasses extend.
 */
namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    #region Using Directives

    using System.Runtime.Serialization;

    using fensaren.Integration.DTO.ArchiveService.Objects;

    #endregion

    [DataContract]
    public class BaseRequestInfo : WCFMessageInfo
    {
        #region Public Properties

        [DataMember]
        public HotelInfoItem HotelInfo { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Two requests match when HotelId and DatabaseId agree. HotelInfo must be set on both
        /// sides and obj must be a BaseRequestInfo, or this throws.
        /// </summary>
        public virtual bool CompareByProp(object obj)
        {
            return this.HotelInfo.HotelId == ((BaseRequestInfo)obj).HotelInfo.HotelId
                   && this.HotelInfo.DatabaseId == ((BaseRequestInfo)obj).HotelInfo.DatabaseId;
        }

        #endregion
    }
}
