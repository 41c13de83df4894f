using System;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients {
    /// <summary>
    /// Contains information of a file on the client side
    /// </summary>
    public class AgentRemoteFileInfo : AgentRemoteFileSystemInfo {
        /// <summary>
        /// The file data
        /// </summary>
        public Byte[] FileByteStream { get; set; }
    }
}
