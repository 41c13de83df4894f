/*
 * Plain id and name pair for a log level.
 */
namespace fensaren.Integration.DTO.LogAlert
{
    public class LogLevel
    {
        public int LogLevelId { get;set; }
        public string LogLevelName { get; set; }
    }
}
