using System;
using System.ServiceModel;
using fensaren.JALVEVO.Integration.AgentServiceContract.Services;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.WebServices
{
    /// <summary>
    /// Proxy of the agent server: the operations of IClientServicePassive and the state of the connection.
    /// </summary>
    public interface IClientWebService : IClientServicePassive, IDisposable
    {
        /// <summary>
        /// Gets the state of the connection.
        /// </summary>
        CommunicationState State { get; }

        /// <summary>
        /// Gets the address of the server.
        /// </summary>
        string Url { get; }

        /// <summary>
        /// Sets the credentials sent to the server.
        /// </summary>
        void SetCredentials(string userName, string passWord);

        /// <summary>
        /// Closes the connection.
        /// </summary>
        void Close();

        /// <summary>
        /// Aborts the connection.
        /// </summary>
        void Abort();
    }
}
