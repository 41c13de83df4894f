namespace fensaren.JALVEVO.Integration.AgentServiceContract.Services
{
    using System.ServiceModel;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;

    /// <summary>
    /// Callback contract of IAgentFileUploadService: the server reports the result of an upload.
    /// </summary>
    public interface IAgentFileUploadCallback
    {
        /// <summary>
        /// One-way: the server does not wait for the client to handle the result, and no reply or
        /// fault goes back to it.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void UploadFileCompleted(AgentFileUploadResponseMessage response);
    }
}
