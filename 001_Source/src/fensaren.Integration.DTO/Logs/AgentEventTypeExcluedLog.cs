/*
 * Pairs an agent key with the log events excluded for it, held as one string.
 */
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.Logs
{
    [DataContract]
    public class AgentEventTypeExcluedLog
    {
        [DataMember]
        public string AgentKey { get; set; }
        [DataMember]
        public string LogEventsExcluded { get; set; }
    }
}
