using System.Collections.Generic;
using System.Runtime.Serialization;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;


namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients {
    /// <summary>
    /// The KnownType attributes let the list declared as the base type carry file and folder
    /// subclasses through serialization.
    /// </summary>
    [DataContract]
    [KnownType(typeof(AgentRemoteFileInfo))]
    [KnownType(typeof(AgentRemoteFolderInfo))]
    public class TreeInstructionResponse : BaseInstructionResponse {
        public TreeInstructionResponse() : base() {
            FileSystem = new List<AgentRemoteFileSystemInfo>();
            Successs = true;
        }

        [DataMember]
        public List<AgentRemoteFileSystemInfo> FileSystem { get; set; }

        [DataMember]
        public bool Successs { get; set; }
    }
}
