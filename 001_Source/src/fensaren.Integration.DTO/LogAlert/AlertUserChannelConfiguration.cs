/*
 * Ties an alert configuration to a user channel, optionally scoped by client and property Guids,
 * with a list of property ids, a message and hotel info.
 */
using System.Collections.Generic;
using fensaren.Integration.DTO.ArchiveService.Objects;

namespace fensaren.Integration.DTO.LogAlert
{
    public class AlertUserChannelConfiguration
    {
        /// <summary>
        /// Alias for UserChannelConfigId: reading or writing either property reads or changes the
        /// same stored value.
        /// </summary>
        public int recid
        {
            get { return this.UserChannelConfigId; }
            set
            {
                this.UserChannelConfigId = value;
            }
        }
        public int UserChannelConfigId { get; set; }
        public int ConfigurationId { get; set; }
        public int UserChannelId { get; set; }
        public System.Guid? ClientId { get; set; }
        public System.Guid? PropertyId { get; set; }
        public bool Active { get; set; }
        public AlertConfiguration AlertConfiguration { get; set; }
        public AlertUserChannel AlertUserChannel { get; set; }
        /// <summary>
        /// PropertyIds and PropertyIdNew are strings kept apart from the Guid PropertyId, and
        /// nothing in this class keeps them in step.
        /// </summary>
        public List<string> PropertyIds { get; set; }
        public string Message { get; set; }
        public string PropertyIdNew { get; set; }

        public HotelInfoItem HotelInfoItem { get; set; }
    }
}
