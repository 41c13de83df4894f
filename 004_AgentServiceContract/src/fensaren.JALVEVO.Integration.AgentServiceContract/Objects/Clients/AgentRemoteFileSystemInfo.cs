using System;
using System.Linq;
using System.Runtime.Serialization;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients {
    /// <summary>
    /// This class encapsulates a file object from the local file system of an client
    /// </summary>
    [DataContract]
    public class AgentRemoteFileSystemInfo {
        /// <summary>
        /// Base for file and folder entries; only these DataMember properties belong to this
        /// contract.
        /// </summary>
        [DataMember]
        public DateTime CreatedTime { get; set; }

        [DataMember]
        public String FullName { get; set; }

        /// <summary>
        /// Size as a long, so values beyond the int range fit.
        /// </summary>
        [DataMember]
        public long Length { get; set; }

        [DataMember]
        public DateTime ModifiedTime { get; set; }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public Boolean Exists { get; set; }
    }
}
