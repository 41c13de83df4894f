/*
 * Describes an alert channel, its user, and whether it is registered and with what value.
 */
namespace fensaren.Integration.DTO.LogAlert
{
    public class AlertChannel
    {
        public int AlertChannelId { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }

        public AlertUser AlertUser { get; set; }

        public bool Registered { get; set; }
        public string RegisterValue { get; set; }
    }
}
