/*
 * Connect reply that adds an AgentConfig member, separate from the ConfigurationData it inherits
 * from WSResponseMessage.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;

    [DataContract]
    public class AgentConnectResponseMessage : WSResponseMessage
    {
        [DataMember]
        public AgentConfig AgentConfig { get;  set; }
    }
}
