using System.Runtime.Serialization;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients {
    /// <summary>
    /// Data contract for identifying an agent; only DataMember properties are serialized.
    /// </summary>
    [DataContract]
    public class AgentInfo {
        [DataMember]
        public int AgentId { get; set; }

        [DataMember]
        public string AgentKey { get; set; }

        [DataMember]
        public string AgentName { get; set; }

        [DataMember]
        public string AgentVersion { get; set; }
    }
}
