/*
 * Implements the client web service contract over an HTTP endpoint by opening a new passive proxy
 * for every call instead of keeping a channel open. Each public operation follows the same path:
 * CreateProxy builds and opens a ClientServiceProxyPassive with the stored credentials, the
 * request is forwarded, DisposeProxy closes it, and the finally block aborts whatever is left.
 * SetCredentials must run before the operations, because UserName and Password are read again each
 * time a proxy is created. Communication faults come back as response messages carrying a
 * server-type WSError, while any other exception is logged and yields null, or nothing for the
 * void operations.
 */
using System;
using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;
using fensaren.JALVEVO.Integration.CommonLib.Helpers;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.WebServices
{
    /// <summary>
    /// No connection is kept between calls; the only state that lasts is the configuration name,
    /// the credentials and the endpoint captured by the latest successful proxy open.
    /// </summary>
    public class ClientServiceProxyHttp : IClientWebService, IDisposable
    {
        #region Private Members

        private string UserName { get; set; }
        private string Password { get; set; }
        private string EndpointConfigurationName { get; set; }
        /// <summary>
        /// Set by CreateProxy only after Open succeeds, so it stays null until a call gets that far
        /// and afterwards holds the most recent proxy's endpoint; Url reads it.
        /// </summary>
        private System.ServiceModel.Description.ServiceEndpoint EndPoint { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Defaults to the HTTPWCFClientService configuration, which ServiceProtocols lists as the
        /// basicHttpBinding entry with a passive connection.
        /// </summary>
        public ClientServiceProxyHttp()
            : this("HTTPWCFClientService")
        {
        }
        public ClientServiceProxyHttp(string endpointConfigurationName)
        {
            // Only the name is stored; nothing is created until CreateProxy hands it to a new
            // proxy on each call.
            EndpointConfigurationName = endpointConfigurationName;
        }

        #endregion

        /// <summary>
        ///     Close the proxy 
        /// </summary>
        /// <param name="clientService"></param>
        private void DisposeProxy(ClientServiceProxyPassive clientService)
        {
            // Close runs before Dispose; if Close throws, the exception reaches the calling
            // operation's catch blocks and its finally block then aborts the proxy.
            clientService.Close();
            clientService.Dispose();
        }
        /// <summary>
        ///     Abort the proxy that a failed call or closing left open or faulted; a closed proxy stays closed
        /// </summary>
        /// <param name="clientService"></param>
        private void AbortProxy(ClientServiceProxyPassive clientService)
        {
            // The caller's variable is assigned only once CreateProxy returns, so it is still null
            // when creating or opening the proxy fails.
            if (clientService != null)
            {
                clientService.Abort();
            }
        }
        /// <summary>
        ///     Set the credentials
        /// </summary>
        /// <param name="clientService"></param>
        private void ApplyCredentials(ClientServiceProxyPassive clientService)
        {
            clientService.SetCredentials(UserName, Password);
        }
        /// <summary>
        ///     Create the proxy passive to call the server side WS
        /// </summary>
        /// <returns></returns>
        private ClientServiceProxyPassive CreateProxy()
        {
            // A fresh proxy per call means nothing from a previous call, faulted or not, carries
            // over.
            var clientService = new ClientServiceProxyPassive(EndpointConfigurationName);
            // Credentials are read at this point, so a later SetCredentials applies from the next
            // call onward.
            clientService.SetCredentials(UserName, Password);

            // Open the connection to the Service back
            clientService.Open();

            // Save the endpoint
            EndPoint = clientService.Endpoint;

            // Return the client
            return clientService;
        }

        public AgentConnectResponseMessage Connect(AgentConnectRequestMessage request)
        {
            // Declared outside the try so the finally block can reach it.
            ClientServiceProxyPassive clientService = null;
            try
            {
                // Create the proxy
                clientService = CreateProxy();

                // Call the method
                var response = clientService.Connect(request);

                // Dispose the proxy
                DisposeProxy(clientService);

                // Return the value
                return response;

            }
            catch (System.ServiceModel.CommunicationObjectFaultedException ocfexc)
            {
                // The faulted case is caught before CommunicationException because it derives from
                // it, and C# rejects a catch clause that an earlier one already covers, so the
                // order can't be swapped. The reply keeps the request's AgentInfo alongside the
                // error.
                return new AgentConnectResponseMessage { AgentInfo = request.AgentInfo, Error = new WSError { ErrorType = MessageErrorType.Server, Exception = ocfexc } };
            }
            catch (System.ServiceModel.CommunicationException ceexc)
            {
                // Only Connect maps every other CommunicationException to an error response; in
                // the other operations those exceptions fall through to the general catch and
                // return null.
                return new AgentConnectResponseMessage { AgentInfo = request.AgentInfo, Error = new WSError { ErrorType = MessageErrorType.Server, Exception = ceexc } };
            }
            catch (Exception exc)
            {
                // Anything else is logged, and once the finally block has aborted the proxy the
                // method returns null.
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.Connect", exc);
            }
            finally
            {
                // Runs on success too, after DisposeProxy has already closed the proxy.
                AbortProxy(clientService);
            }
            // Reached only from the general catch, so callers must tell a null result apart from a
            // response that carries an error.
            return null;
        }

        public AgentDisconnectResponseMessage Disconnect(AgentDisconnectRequestMessage request)
        {
            ClientServiceProxyPassive clientService = null;
            try
            {
                // Create the proxy
                clientService = CreateProxy();

                // Call the method
                var response = clientService.Disconnect(request);

                // Dispose the proxy
                DisposeProxy(clientService);

                // Return the value
                return response;

            }
            catch (System.ServiceModel.CommunicationObjectFaultedException ocfexc)
            {
                // Unlike Connect, other CommunicationException types are not mapped here; they end
                // in the general catch and Disconnect returns null for them.
                return new AgentDisconnectResponseMessage { AgentInfo = request.AgentInfo, Error = new WSError { ErrorType = MessageErrorType.Server, Exception = ocfexc } };
            }
            catch (Exception exc)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.Disconnect", exc);
            }
            finally
            {
                AbortProxy(clientService);
            }
            return null;
        }

        public AgentPingResponseMessage PingServer(AgentPingRequestMessage request)
        {
            ClientServiceProxyPassive clientService = null;
            try
            {
                // Create the proxy
                clientService = CreateProxy();

                // Call the method
                var response = clientService.PingServer(request);

                // Dispose the proxy
                DisposeProxy(clientService);

                // Return the value
                return response;

            }
            catch (System.ServiceModel.CommunicationObjectFaultedException ocfexc)
            {
                // Only a faulted channel becomes an error response; every other failure is logged
                // and yields null.
                return new AgentPingResponseMessage { AgentInfo = request.AgentInfo, Error = new WSError { ErrorType = MessageErrorType.Server, Exception = ocfexc } };
            }
            catch (Exception exc)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.PingServer", exc);
            }
            finally
            {
                AbortProxy(clientService);
            }
            return null;
        }

        /// <summary>
        /// Every exception, communication faults included, is logged and swallowed, so the caller
        /// gets no sign that the notification failed.
        /// </summary>
        public void ClientConfigurationApplied(string agentKey)
        {
            ClientServiceProxyPassive clientService = null;
            try
            {
                // Create the proxy
                clientService = CreateProxy();

                // Call the method
                clientService.ClientConfigurationApplied(agentKey);

                // Dispose the proxy
                DisposeProxy(clientService);

            }
            catch (Exception exc)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.ClientConfigurationApplied", exc);
            }
            finally
            {
                AbortProxy(clientService);
            }
        }

        public AgentConfigResponseMessage GetAgentConfiguration(AgentConfigRequestMessage request)
        {
            ClientServiceProxyPassive clientService = null;
            try
            {
                // Create the proxy
                clientService = CreateProxy();

                // Call the method
                var response = clientService.GetAgentConfiguration(request);

                // Dispose the proxy
                DisposeProxy(clientService);

                // Return the value
                return response;

            }
            catch (System.ServiceModel.CommunicationObjectFaultedException ocfexc)
            {
                // As in the other operations, the error response carries the request's AgentInfo,
                // so request must not be null for this path to build it.
                return new AgentConfigResponseMessage { AgentInfo = request.AgentInfo, Error = new WSError { ErrorType = MessageErrorType.Server, Exception = ocfexc } };
            }
            catch (Exception exc)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.GetAgentConfiguration", exc);
            }
            finally
            {
                AbortProxy(clientService);
            }
            return null;
        }

        public AgentFileUploadResponseMessage UploadFile(AgentFileUploadRequestMessage request)
        {
            ClientServiceProxyPassive clientService = null;
            try
            {
                // Create the proxy
                clientService = CreateProxy();

                // Call the method
                var response = clientService.UploadFile(request);

                // Dispose the proxy
                DisposeProxy(clientService);

                // Return the value
                return response;

            }
            catch (System.ServiceModel.CommunicationObjectFaultedException ocfexc)
            {
                return new AgentFileUploadResponseMessage { AgentInfo = request.AgentInfo, Error = new WSError { ErrorType = MessageErrorType.Server, Exception = ocfexc } };
            }
            catch (Exception exc)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.UploadFile", exc);
            }
            finally
            {
                AbortProxy(clientService);
            }
            return null;
        }
        public AgentFileUploadResponseMessage UploadBigFile(AgentFileUploadRequestMessage request)
        {
            ClientServiceProxyPassive clientService = null;
            try
            {
                // Create the proxy
                clientService = CreateProxy();

                // Call the method
                var response = clientService.UploadBigFile(request);

                // Dispose the proxy
                DisposeProxy(clientService);

                // Return the value
                return response;

            }
            catch (System.ServiceModel.CommunicationObjectFaultedException ocfexc)
            {
                return new AgentFileUploadResponseMessage { AgentInfo = request.AgentInfo, Error = new WSError { ErrorType = MessageErrorType.Server, Exception = ocfexc } };
            }
            catch (System.ServiceModel.ProtocolException ocexc)
            {
                // Unlike UploadFile, this operation also turns ProtocolException into an error
                // response; it derives from CommunicationException, so it is listed after the
                // faulted case, and other communication failures still return null.
                return new AgentFileUploadResponseMessage { AgentInfo = request.AgentInfo, Error = new WSError { ErrorType = MessageErrorType.Server, Exception = ocexc } };
            }
            catch (Exception exc)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.UploadFileBigFile", exc);
            }
            finally
            {
                AbortProxy(clientService);
            }
            return null;
        }

        public AgentFileDownloadResponseMessage DownloadFile(AgentFileDownloadRequestMessage request)
        {
            ClientServiceProxyPassive clientService = null;
            try
            {
                // Create the proxy
                clientService = CreateProxy();

                // Call the method
                AgentFileDownloadResponseMessage response = clientService.DownloadFile(request);

                // Dispose the proxy
                DisposeProxy(clientService);

                // Return the value
                return response;

            }
            catch (System.ServiceModel.CommunicationObjectFaultedException ocfexc)
            {
                return new AgentFileDownloadResponseMessage { AgentInfo = request.AgentInfo, Error = new WSError { ErrorType = MessageErrorType.Server, Exception = ocfexc } };
            }
            catch (Exception exc)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.DownloadFile", exc);
            }
            finally
            {
                AbortProxy(clientService);
            }
            return null;
        }

        /// <summary>
        /// No communication exception is mapped to an error response here; every failure is logged
        /// and returns null.
        /// </summary>
        public AgentGetAutoUpdateResponseMessage GetAutoUpdate(AgentGetAutoUpdateRequestMessage request)
        {
            ClientServiceProxyPassive clientService = null;
            try
            {
                clientService = CreateProxy();

                var response = clientService.GetAutoUpdate(request);

                DisposeProxy(clientService);

                return response;
            }
            catch (Exception exc)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.GetAutoUpdate", exc);
            }
            finally
            {
                AbortProxy(clientService);
            }
            return null;
        }

        /// <summary>
        /// As with ClientConfigurationApplied, failures are only logged and never reach the caller.
        /// </summary>
        public void NotifyInstructionResponse(InstructionResponseDataMessage response)
        {
            ClientServiceProxyPassive clientService = null;
            try
            {
                clientService = CreateProxy();
                clientService.NotifyInstructionResponse(response);
                DisposeProxy(clientService);
            }
            catch (Exception exc)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.NotifyInstructionResponse", exc);
            }
            finally
            {
                AbortProxy(clientService);
            }
        }

        /// <summary>
        /// Like GetAutoUpdate, any failure is logged and null is returned instead of an error
        /// message.
        /// </summary>
        public InstructionResponseDataMessage GetAgentInstructions(InstructionRequestMessage request)
        {
            ClientServiceProxyPassive clientService = null;
            try
            {
                clientService = CreateProxy();

                InstructionResponseDataMessage result = clientService.GetAgentInstructions(request);

                DisposeProxy(clientService);

                return result;
            }
            catch (Exception exc)
            {
                JALVEVOLogging.DefaultInstance.LogException("ClientServiceProxy.GetAgentInstructions", exc);
            }
            finally
            {
                AbortProxy(clientService);
            }
            return null;
        }

        /// <summary>
        /// Since State always reports Opened, Dispose always calls Close; each operation has
        /// already released its own proxy.
        /// </summary>
        public void Dispose()
        {
            switch (State)
            {
                case System.ServiceModel.CommunicationState.Opened:
                    Close();
                    break;
                case System.ServiceModel.CommunicationState.Faulted:
                    Abort();
                    break;
            }
        }

        public void SetCredentials(string userName, string passWord)
        {
            // Stored only; they take effect when the next call creates its proxy.
            UserName = userName;
            Password = passWord;
        }

        public System.ServiceModel.CommunicationState State
        {
            get
            {
                // A fixed value: no channel is held between calls, so there is no live connection
                // state to report.
                return System.ServiceModel.CommunicationState.Opened;
            }
        }

        public string Url
        {
            get
            {
                // Empty until a proxy has been opened at least once; after that it gives the
                // address of the endpoint saved from the last opened proxy.
                if ((EndPoint != null) && (EndPoint.Address != null) && (EndPoint.Address.Uri.OriginalString != null))
                    return EndPoint.Address.Uri.OriginalString;
                else return string.Empty;
            }
        }

        /// <summary>
        /// Nothing to close here, because no proxy outlives the call that created it.
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// As with Close, there is no long-lived proxy to abort.
        /// </summary>
        public void Abort()
        {
        }
    }
}
