/*
 * Bundles what a processing step needs for one property and session: the receiver, hotel and
 * import info, alert channel settings and chain details, plus receive, import and on-demand flags.
 * It derives from BaseMessageObject and is listed as a known type in LogModel and
 * KnownTypesHelper, so it can travel as a log entry's payload.
 */
using fensaren.Integration.DTO.ArchiveService.Objects;
using fensaren.Integration.DTO.LogAlert;
using fensaren.Integration.DTO.Settings;
using fensaren.Integration.DTO.Logs;

namespace fensaren.Integration.DTO.Processor
{
    public class ProcessPackageInfo : BaseMessageObject
    {
        public string ProcessClass { get; set; }
        public string PropertyId { get; set; }
        public string SessionId { get; set; }
        public Receiver Receiver { get; set; }
        public HotelInfoItem HotelInfo { get; set; }
        public bool ReceiveActive { get; set; }
        public bool ImportActive { get; set; }
        public override string Message { get; set; }

        public AlertUserChannelConfiguration AlertUserChannelConfiguration { get; set; }

        public string ChainId { get; set; }
        public string ChainName { get; set; }
        public string PropertyName { get; set; }

        public ImportInfo ImportInfo { get; set; }

        public bool OnDemand { get; set; }
    }
}
