/*
 * Empty reply to a disconnect request, with only inherited members.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System.ServiceModel;

    public class AgentDisconnectResponseMessage : WSResponseMessage
    {
    }
}
