/*
 * Plain id and name pair for a log event type.
 */
namespace fensaren.Integration.DTO.LogAlert
{
    public class LogEventType
    {
        public int LogEventTypeId { get;set; }
        public string LogEventTypeName { get; set; }
    }
}
