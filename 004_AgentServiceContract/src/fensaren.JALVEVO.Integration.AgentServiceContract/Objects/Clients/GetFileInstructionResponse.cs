using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients {
    [DataContract]
    public class GetFileInstructionResponse : BaseInstructionResponse {
        /// <summary>
        /// No constructor creates this map, so it stays null until assigned.
        /// </summary>
        [DataMember]
        public Dictionary<String, Boolean> FullPaths { get; set; }
    }
}
