/*
 * Empty request that asks for an agent's configuration; its only data is the inherited message
 * fields.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract]
    public class AgentConfigRequestMessage : WSRequestMessage
    {
    }
}
