/*
 * Links an agent key and path to a property and to the chain that property belongs to, with the
 * chain identified by a Guid.
 */
using System;
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.Logs
{
    public class AgentChainPropertyInfo
    {
        [DataMember]
        public Guid ChainId { get; set; }
        [DataMember]
        public string ChainName { get; set; }
        [DataMember]
        public string PropertyId { get; set; }
        [DataMember]
        public string PropertyName { get; set; }
        [DataMember]
        public string AgentKey { get; set; }
        [DataMember]
        public string Path { get; set; }
    }
}
