/*
 * Ties a log component, event type and level to an alert level, and holds both the ids and the
 * loaded objects.
 */
namespace fensaren.Integration.DTO.LogAlert
{
    public class AlertConfiguration
    {
        /// <summary>
        /// Alias of AlertConfigurationId: reading or writing either property changes the same
        /// value.
        /// </summary>
        public int recid { get { return AlertConfigurationId; } set { AlertConfigurationId = value; } }
        public int AlertConfigurationId { get; set; }
        public int LogComponentId { get; set; }
        public int LogEventTypeId { get; set; }
        public int LogLevelId { get; set; }
        public int AlertLevel { get; set; }
        public bool Active { get; set; }
        public LogComponent LogComponent { get; set; }
        public LogEventType LogEventType { get; set; }
        public LogLevel LogLevel { get; set; }
    }
}
