/*
 * Plain record of a property's agent and source system, with the last report time and a path and
 * pattern; HasAgent is set separately from AgentKey.
 */
namespace fensaren.Integration.DTO.DataJourney
{
    public class AgentNotReportedInfo
    {
        public string PropertyId { get; set; }
        public string PropertyName { get; set; }
        public string AgentKey { get; set; }
        public string AgentName { get; set; }
        public bool HasAgent { get; set; }
        public string SourceSystem { get; set; }
        public System.DateTime Reported { get; set; }
        public string Path { get; set; }
        public string Pattern { get; set; }
    }
}
