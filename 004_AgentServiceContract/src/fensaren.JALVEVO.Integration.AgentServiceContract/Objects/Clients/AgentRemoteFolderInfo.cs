using System.Collections.Generic;


namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients {
    /// <summary>
    /// AgentRemoteFolderInfo used with tree command
    /// </summary>
    public class AgentRemoteFolderInfo : AgentRemoteFileSystemInfo {
        /// <summary>
        /// Children may be files or nested folders, which gives the tree its depth.
        /// </summary>
        public List<AgentRemoteFileSystemInfo> Children { get; set; }

    }
}
