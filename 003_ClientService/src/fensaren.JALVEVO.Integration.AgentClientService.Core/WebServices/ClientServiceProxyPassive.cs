/*
 * Wraps a WCF client channel for the passive agent-service contract so that callers get a response
 * object or null instead of an exception. Each request operation stamps the request's SentTime,
 * forwards it to Channel, and maps failures in one of three ways: an error response carrying the
 * caught exception, a logged null result, or a logged null result that also marks the proxy as
 * needing re-initialisation. That mark is kept in bNeedInitialized. It is set by a
 * ProtocolException in any operation except Connect and cleared only by a successful Connect.
 * While it is set, the hiding State property reports Faulted, which makes Dispose abort the
 * channel instead of closing it.
 */
namespace fensaren.JALVEVO.Integration.AgentClientService.Core.WebServices
{
    using System;
    using System.ServiceModel;
    using fensaren.JALVEVO.Integration.AgentServiceContract.Services;
    using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;
    using fensaren.JALVEVO.Integration.CommonLib.Helpers;

    #region ClientServiceProxyPassive class

    /// <summary>
    /// Implements the service contract itself, so code that expects the contract can use the proxy
    /// directly, with every operation wrapped by the error handling below.
    /// </summary>
    public class ClientServiceProxyPassive : ClientBase<IClientServicePassive>, IClientServicePassive, IClientWebService, IDisposable
    {
        /// <summary>
        /// Set by ProtocolException handlers and cleared only when Connect succeeds; while true,
        /// State reports Faulted regardless of the real channel state.
        /// </summary>
        private bool bNeedInitialized { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="T:ClientServiceProxyPassive" /> class.
        /// </summary>
        public ClientServiceProxyPassive()
            : base("HTTPWCFClientService")
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ClientServiceProxyPassive" /> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Name of the endpoint configuration.</param>
        public ClientServiceProxyPassive(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }
        
        /// <summary>
        /// Constructors taking an InstanceContext only forward their arguments to the matching
        /// ClientBase constructor and add no behaviour of their own.
        /// </summary>
        public ClientServiceProxyPassive(InstanceContext callbackInstance) : 
            base(callbackInstance)
        {
        }

        public ClientServiceProxyPassive(InstanceContext callbackInstance, string endpointConfigurationName) : 
            base(callbackInstance, endpointConfigurationName)
        {
        }
        
        public ClientServiceProxyPassive(InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
            base(callbackInstance, endpointConfigurationName, remoteAddress)
        {
        }
        
        public ClientServiceProxyPassive(InstanceContext callbackInstance, string endpointConfigurationName, EndpointAddress remoteAddress) : 
            base(callbackInstance, endpointConfigurationName, remoteAddress)
        {
        }
        
        public ClientServiceProxyPassive(InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : 
            base(callbackInstance, binding, remoteAddress)
        {
        }

        #region IClientServicePassive Members

        #region Connect

        /// <summary>
        /// Connects the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public AgentConnectResponseMessage Connect(AgentConnectRequestMessage request)
        {
            // The catch order matters: CommunicationObjectFaultedException derives from
            // CommunicationException, so it must be listed first, and the C# compiler rejects a
            // derived catch placed after its base.
            try
            {
                // A null request throws NullReferenceException here; that lands in the general
                // catch, is logged, and the method returns null.
                request.SentTime = DateTime.Now;
                var response = Channel.Connect(request);
                // Only a reply that came back without throwing clears the re-initialisation flag;
                // a failed Connect leaves it as it was.
                bNeedInitialized = false;
                return response;
            }
            catch (CommunicationObjectFaultedException ex)
            {
                return new AgentConnectResponseMessage() {AgentInfo = request.AgentInfo, Error = new WSError() {ErrorType = MessageErrorType.SystemException, Exception = ex}};
            }
            catch (CommunicationException ex)
            {
                // ProtocolException derives from CommunicationException, so in Connect it ends up
                // here as an error response and does not set bNeedInitialized, unlike the other
                // operations.
                return new AgentConnectResponseMessage() {AgentInfo = request.AgentInfo, Error = new WSError() {ErrorType = MessageErrorType.SystemException, Exception = ex}};
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.Connect", ex);
            }
            // Reached only through the general catch, so callers must handle a null response as
            // well as a response with Error set.
            return null;
        }

        #endregion Connect

        #region Disconnect

        /// <summary>
        /// Disconnects the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public AgentDisconnectResponseMessage Disconnect(AgentDisconnectRequestMessage request)
        {
            try
            {
                request.SentTime = DateTime.Now;
                return Channel.Disconnect(request);
            }
            catch (CommunicationObjectFaultedException ex)
            {
                // A faulted channel yields an error response echoing the caller's AgentInfo rather
                // than null, and it does not set the re-initialisation flag.
                return new AgentDisconnectResponseMessage() {AgentInfo = request.AgentInfo, Error = new WSError() {ErrorType = MessageErrorType.SystemException, Exception = ex}};
            }
            catch (ProtocolException ex)
            {
                // Marks the proxy so that State reports Faulted; Dispose will then abort, and a
                // later successful Connect is needed to clear the mark.
                bNeedInitialized = true;
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.Disconnect", ex);
            }
            catch (Exception ex)
            {
                // Other CommunicationException subtypes, such as EndpointNotFoundException, are
                // not caught above, so they reach this catch and produce a null result.
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.Disconnect", ex);
            }
            return null;
        }

        #endregion Disconnect

        #region PingServer

        /// <summary>
        /// Pings the server.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public AgentPingResponseMessage PingServer(AgentPingRequestMessage request)
        {
            try
            {
                request.SentTime = DateTime.Now;
                return Channel.PingServer(request);
            }
            catch (CommunicationObjectFaultedException ex)
            {
                // As in Disconnect, the response keeps the request's AgentInfo so the caller can
                // tell which agent the failed ping belonged to.
                return new AgentPingResponseMessage() {AgentInfo = request.AgentInfo, Error = new WSError() {ErrorType = MessageErrorType.SystemException, Exception = ex}};
            }
            catch (ProtocolException ex)
            {
                bNeedInitialized = true;
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.PingServer", ex);
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.PingServer", ex);
            }
            return null;
        }

        #endregion PingServer

        #region ClientConfigurationApplied

        /// <summary>
        /// Notifies the server that the client configuration was applied.
        /// </summary>
        /// <param name="agentKey">The agent key.</param>
        public void ClientConfigurationApplied(string agentKey)
        {
            try
            {
                // The agent key goes out without a SentTime stamp, and because the method returns
                // nothing, every failure is only logged and the caller cannot see it.
                Channel.ClientConfigurationApplied(agentKey);
            }
            catch (ProtocolException ex)
            {
                bNeedInitialized = true;
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.ClientConfigurationApplied", ex);
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.ClientConfigurationApplied", ex);
            }
        }

        #endregion ClientConfigurationApplied

        #region GetAgentConfiguration

        /// <summary>
        /// Gets the agent configuration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public AgentConfigResponseMessage GetAgentConfiguration(AgentConfigRequestMessage request)
        {
            try
            {
                request.SentTime = DateTime.Now;
                // The same three-way mapping as Disconnect applies: a faulted channel gives an
                // error response, a ProtocolException gives null and sets the flag, and anything
                // else gives null.
                return Channel.GetAgentConfiguration(request);
            }
            catch (CommunicationObjectFaultedException ex)
            {
                return new AgentConfigResponseMessage() {AgentInfo = request.AgentInfo, Error = new WSError() {ErrorType = MessageErrorType.SystemException, Exception = ex}};
            }
            catch (ProtocolException ex)
            {
                bNeedInitialized = true;
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.GetAgentConfiguration", ex);
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.GetAgentConfiguration", ex);
            }
            return null;
        }

        #endregion GetAgentConfiguration

        #region UploadFile

        /// <summary>
        /// Uploads the file.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public AgentFileUploadResponseMessage UploadFile(AgentFileUploadRequestMessage request)
        {
            try
            {
                request.SentTime = DateTime.Now;
                // UploadFile and UploadBigFile share the request and response types and differ
                // only in which channel operation they call.
                return Channel.UploadFile(request);
            }
            catch (CommunicationObjectFaultedException ex)
            {
                return new AgentFileUploadResponseMessage() {AgentInfo = request.AgentInfo, Error = new WSError() {ErrorType = MessageErrorType.SystemException, Exception = ex}};
            }
            catch (ProtocolException ex)
            {
                bNeedInitialized = true;
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.UploadFile", ex);
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.UploadFile", ex);
            }
            return null;
        }

        public AgentFileUploadResponseMessage UploadBigFile(AgentFileUploadRequestMessage request)
        {
            try
            {
                request.SentTime = DateTime.Now;
                // Failure handling matches UploadFile exactly; only the log tags differ.
                return Channel.UploadBigFile(request);
            }
            catch (CommunicationObjectFaultedException ex)
            {
                return new AgentFileUploadResponseMessage() {AgentInfo = request.AgentInfo, Error = new WSError() {ErrorType = MessageErrorType.SystemException, Exception = ex}};
            }
            catch (ProtocolException ex)
            {
                bNeedInitialized = true;
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.UploadBigFile", ex);
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.UploadFileBigFile", ex);
            }
            return null;
        }
        #endregion UploadFile

        #region DownloadFile

        /// <summary>
        /// Downloads the file.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public AgentFileDownloadResponseMessage DownloadFile(AgentFileDownloadRequestMessage request)
        {
            try
            {
                request.SentTime = DateTime.Now;
                // A faulted channel returns an error response with the caught exception attached;
                // protocol and other failures return null after logging.
                return Channel.DownloadFile(request);
            }
            catch (CommunicationObjectFaultedException ex)
            {
                return new AgentFileDownloadResponseMessage() {AgentInfo = request.AgentInfo, Error = new WSError() {ErrorType = MessageErrorType.SystemException, Exception = ex}};
            }
            catch (ProtocolException ex)
            {
                bNeedInitialized = true;
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.DownloadFile", ex);
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.DownloadFile", ex);
            }
            return null;
        }

        #endregion DownloadFile

        #region GetAutoUpdate

        /// <summary>
        /// Gets the auto update.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public AgentGetAutoUpdateResponseMessage GetAutoUpdate(AgentGetAutoUpdateRequestMessage request)
        {
            // This operation has no CommunicationObjectFaultedException catch, so on a faulted
            // channel it logs and returns null instead of an error response.
            try
            {
                request.SentTime = DateTime.Now;
                return Channel.GetAutoUpdate(request);
            }
            catch (ProtocolException ex)
            {
                bNeedInitialized = true;
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.GetAutoUpdate", ex);
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.GetAutoUpdate", ex);
            }
            return null;
        }

        #endregion GetAutoUpdate

        #region NotifyInstructionResponse
        public void NotifyInstructionResponse(InstructionResponseDataMessage response)
        {
            try
            {
                response.SentTime = DateTime.Now;
                // The response message is stamped with its send time before it is forwarded;
                // failures are logged and do not reach the caller.
                Channel.NotifyInstructionResponse(response);
            }
            catch (ProtocolException ex)
            {
                bNeedInitialized = true;
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.NotifyInstructionResponse", ex);
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.NotifyInstructionResponse", ex);
            }
        }
        #endregion NotifyInstructionResponse

        #region GetAgentInstructions
        /// <summary>
        /// Gets the agent instructions.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public InstructionResponseDataMessage GetAgentInstructions(InstructionRequestMessage request)
        {
            // Like GetAutoUpdate, every failure here ends in null, so a faulted channel cannot be
            // told apart from other errors by the result alone.
            try
            {
                request.SentTime = DateTime.Now;
                return Channel.GetAgentInstructions(request);
            }
            catch (ProtocolException ex)
            {
                bNeedInitialized = true;
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.GetAgentInstructions", ex);
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.GetAgentInstructions", ex);
            }
            return null;
        }
        #endregion GetAgentInstructions

        #endregion IClientServicePassive Members

        /// <summary>
        /// Disposing never throws from Close, because any exception turns into Abort. States other
        /// than Opened and Faulted, such as Created or Closed, leave the object untouched.
        /// </summary>
        public void Dispose()
        {
            // Inside this class, State resolves to the hiding property below, so a proxy with
            // bNeedInitialized set is treated as Faulted even when its channel is open.
            switch (State)
            {
                case CommunicationState.Opened:
                    try
                    {
                        // A graceful Close can throw on a broken connection; the catch falls back
                        // to Abort so the channel is still torn down.
                        Close();
                    }
                    catch (Exception)
                    {
                        Abort();
                    }
                    break;
                case CommunicationState.Faulted:
                    Abort();
                    break;
            }
        }

        /// <summary>
        /// 設定client端的登入帳密
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        public void SetCredentials(string userName, string passWord)
        {
            // The user name and password go onto the ClientCredentials of the base proxy. In WCF
            // these become read-only once the channel factory opens, so this must run before the
            // first call.
            ClientCredentials.UserName.UserName = userName;
            ClientCredentials.UserName.Password = passWord;
        }

        /// <summary>
        /// The new modifier hides the base property rather than overriding it, so code holding the
        /// proxy as ClientBase or ICommunicationObject still sees the real state without the flag.
        /// </summary>
        public new CommunicationState State
        {
            get
            {
                // Example: after a ProtocolException in PingServer with the channel still Opened,
                // this returns Faulted, and Dispose takes the Abort branch.
                if (bNeedInitialized)
                {
                    return CommunicationState.Faulted;
                }
                return base.State;
            }
        }

        public string Url
        {
            // OriginalString returns the address as it was given in configuration or a
            // constructor, without the normalisation that the Uri's string form may apply.
            get { return Endpoint.Address.Uri.OriginalString; }
        }

        /// <summary>
        /// These hiding wrappers only delegate to the base, so calls made through this type reach
        /// the same ClientBase Close and Abort.
        /// </summary>
        public new void Close()
        {
            base.Close();
        }

        public new void Abort()
        {
            base.Abort();
        }
    }
    #endregion ClientServiceProxyPassive class
}
