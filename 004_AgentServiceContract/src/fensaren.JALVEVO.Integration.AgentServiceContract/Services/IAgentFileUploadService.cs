/*
 * Duplex upload contract: the agent sends a one-way UploadFile request, and any message back has
 * to come through IAgentFileUploadCallback.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Services
{
    using System.ServiceModel;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;
    using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients;

    [ServiceContract(CallbackContract = typeof(IAgentFileUploadCallback))]
    public interface IAgentFileUploadService
    {
        /// <summary>
        /// This operation is one-way, so the caller neither waits nor receives faults from the
        /// service.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void UploadFile(AgentFileUploadRequestMessage message);
    }
}
