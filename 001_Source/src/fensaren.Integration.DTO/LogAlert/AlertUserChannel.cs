/*
 * Links an alert user to an alert channel, with an active flag, nested user, channel, hotel info
 * and chain objects, and optional client and property Guids.
 */
using fensaren.Integration.DTO.ArchiveService.Objects;
using fensaren.Integration.DTO.Settings;

namespace fensaren.Integration.DTO.LogAlert
{
    public class AlertUserChannel
    {
        public int UserChannelConfigId { get; set; }
        public int UserChannelId { get; set; }
        public int UserId { get; set; }
        public int ChannelId { get; set; }
        public bool Active { get; set; }
        public AlertChannel AlertChannel { get; set; }
        public AlertUser AlertUser { get; set; }
        public HotelInfoItem HotelInfoItem { get; set; }
        public Chain Chain { get; set; }
        public System.Guid? ClientId { get; set; }
        public System.Guid? PropertyId { get; set; }
    }
}
