/*
 * Root of the response messages, adding wait times, done and expired flags, and hotel identity to
 * the envelope.
 */
namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    #region Using Directives

    using System.Runtime.Serialization;

    using fensaren.Integration.DTO.ArchiveService.Objects;

    #endregion

    [DataContract]
    public class BaseResponseInfo : WCFMessageInfo
    {
        #region Public Properties

        [DataMember]
        public int WaitTime { get; set; }

        [DataMember]
        public int WaitTimeInterval { get; set; }

        [DataMember]
        public bool IsDone { get; set; }

        /// <summary>
        /// Has no DataMember, so it is not serialized and stays null on a deserialized response.
        /// </summary>
        public BaseRequestInfo RequestInfo { get; set; }

        [DataMember]
        public bool IsExpired { get; set; }

        [DataMember]
        public HotelInfoItem HotelInfo { get; set; }

        #endregion
    }
}
