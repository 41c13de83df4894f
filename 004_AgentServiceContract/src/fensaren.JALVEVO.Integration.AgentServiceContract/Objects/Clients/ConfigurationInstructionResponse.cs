using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients {
    /// <summary>
    /// Snapshot of the agent host and its configuration, sent in reply to a configuration
    /// instruction.
    /// </summary>
    [DataContract]
    public class ConfigurationInstructionResponse : BaseInstructionResponse {
        /// <summary>
        /// Assign a materialized collection, so serialization enumerates fixed data rather than
        /// re-running a lazy query.
        /// </summary>
        [DataMember]
        public IEnumerable<string> FileWatchList { get; set; }

        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public IEnumerable<string> IpAddresses { get; set; }

        [DataMember]
        public string UserAccount { get; set; }

        /// <summary>
        /// Read from the agent machine's own clock, which may differ from the server clock.
        /// </summary>
        [DataMember]
        public DateTime AgentTime { get; set; }

        [DataMember]
        public string SourceSystem { get; set; }

        [DataMember]
        public string WindowsVersion { get; set; }

        [DataMember]
        public string ConnectionType { get; set; }

        [DataMember]
        public string AgentInstalledFolderPath { get; set; }

        [DataMember]
        public string VersionNumber { get; set; }
        
        [DataMember]
        public string CurrentSessionId { get; set; }
    }
}
