using System;
using System.Runtime.Serialization;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients {
    /// <summary>
    /// One log entry sent from agent to service; level and exception travel as plain strings, so no
    /// logging types cross the contract.
    /// </summary>
    [DataContract]
    public class LoggingEventContainer {
        [DataMember]
        public String Domain { get; set; }

        [DataMember]
        public String Identity { get; set; }

        [DataMember]
        public String Message { get; set; }

        [DataMember]
        public String LoggerName { get; set; }

        [DataMember]
        public String LogLevel { get; set; }

        [DataMember]
        public DateTime Timestamp { get; set; }

        [DataMember]
        public String ThreadName { get; set; }

        [DataMember]
        public String Exception { get; set; }
    }
}
