/*
 * Main contract between agent and service, covering connection, ping, configuration retrieval,
 * file upload and download, instruction exchange and auto-update queries. It names
 * IClientNotifyCallback as its callback contract, so a duplex binding lets the service push
 * notifications back over the same channel. Sessions are allowed but not required.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Services
{
    using System.ServiceModel;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;

    [ServiceContract(CallbackContract = typeof(IClientNotifyCallback), SessionMode = SessionMode.Allowed)]
    public interface IClientService
    {
        [OperationContract]
        AgentConnectResponseMessage Connect(AgentConnectRequestMessage request);

        #region Disconnection

        [OperationContract]
        AgentDisconnectResponseMessage Disconnect(AgentDisconnectRequestMessage request);

        #endregion

        #region Ping

        /// <summary>
        /// Ping服务端(可以确定与服务端的通信状态)。
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        AgentPingResponseMessage PingServer(AgentPingRequestMessage request);

        #endregion

        #region GetAgentConfiguration

        [OperationContract]
        AgentConfigResponseMessage GetAgentConfiguration(AgentConfigRequestMessage request);

        /// <summary>
        /// This operation takes only an agent key rather than a message, so none of the
        /// WSBaseMessage metadata travels with it. It is not one-way, so the caller still waits for
        /// the service to return.
        /// </summary>
        [OperationContract]
        void ClientConfigurationApplied(string agentKey);

        #endregion

        #region UploadFile

        [OperationContract]
        AgentFileUploadResponseMessage UploadFile(AgentFileUploadRequestMessage request);

        /// <summary>
        /// Uses the same request and reply types as UploadFile.
        /// </summary>
        [OperationContract]
        AgentFileUploadResponseMessage UploadBigFile(AgentFileUploadRequestMessage request);

        /// <summary>
        /// This operation is one-way, so the agent gets no reply and no fault for the instruction
        /// response it sends.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void NotifyInstructionResponse(InstructionResponseDataMessage response);

        #endregion

        #region GetAgentInstructions

        /// <summary>
        /// Returns instruction data in the same message type that NotifyInstructionResponse sends.
        /// </summary>
        [OperationContract]
        InstructionResponseDataMessage GetAgentInstructions(InstructionRequestMessage request);

        /// <summary>
        /// Each call fetches one block, as set by DataPosition and DataBlockLength in the request.
        /// </summary>
        [OperationContract]
        AgentFileDownloadResponseMessage DownloadFile(AgentFileDownloadRequestMessage request);

        #endregion

        #region AutoUpdate

        [OperationContract]
        AgentGetAutoUpdateResponseMessage GetAutoUpdate(AgentGetAutoUpdateRequestMessage request);

        #endregion
    }
}
