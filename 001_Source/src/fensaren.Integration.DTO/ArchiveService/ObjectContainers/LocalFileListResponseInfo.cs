/*
 * Response to a local file list request, carrying task scheduler information in a single member.
 */
namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    #region Using Directives

    using System.Runtime.Serialization;

    using fensaren.Integration.DTO.ArchiveService.Objects;

    #endregion

    [DataContract]
    public class LocalFileListResponseInfo : BaseResponseInfo
    {
        #region Constructors and Destructors

        public LocalFileListResponseInfo()
        {
            this.HotelInfo = new HotelInfoItem();
            // Starts non-null along with HotelInfo. Other base members keep their defaults, such
            // as zero wait times and false flags.
            this.DDCollectorTasksShedulerInfo = new WindowsTaskSchedulerItem();
        }

        #endregion

        #region Properties

        [DataMember]
        public WindowsTaskSchedulerItem DDCollectorTasksShedulerInfo { get; set; }

        #endregion
    }
}
