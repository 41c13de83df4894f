/*
 * Base type for replies. It can carry the originating request or just its key, a completion flag,
 * configuration data and a list of instructions.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;

    [DataContract]
    public class WSResponseMessage : WSBaseMessage
    {
        [DataMember]
        public WSRequestMessage RequestMessage { get; set; }

        [DataMember]
        public string RequestMessageKey { get; set; }

        [DataMember]
        public bool IsDone { get; set; }

        /// <summary>
        /// AgentConfigResponseMessage declares its own ConfigurationData, which hides this one.
        /// </summary>
        [DataMember]
        public AgentConfig ConfigurationData { get; set; }

        [DataMember]
        public List<AgentInstruction> Instructions { get; set; }
    }
}
