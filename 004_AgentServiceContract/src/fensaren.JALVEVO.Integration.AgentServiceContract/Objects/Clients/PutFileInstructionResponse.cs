using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients {
    [DataContract]
    public class PutFileInstructionResponse : BaseInstructionResponse {

        public PutFileInstructionResponse() {
            FileInfos = new Dictionary<String, AgentRemoteFileInfo>();
        }

        /// <summary>
        /// Created empty in the constructor, so callers can add entries without a null check.
        /// </summary>
        [DataMember]
        public Dictionary<String, AgentRemoteFileInfo> FileInfos { get; set; }
    }
}
