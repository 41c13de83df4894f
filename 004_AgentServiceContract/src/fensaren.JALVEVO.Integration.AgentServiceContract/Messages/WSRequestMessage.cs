/*
 * Base type for request messages; it adds nothing to WSBaseMessage.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System.Runtime.Serialization;

    [DataContract]
    public class WSRequestMessage : WSBaseMessage
    {
    }
}
