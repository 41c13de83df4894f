namespace fensaren.JALVEVO.Integration.AgentClientService.Core.WebServices
{
    /// <summary>
    /// Bindings the agent can reach the agent server with.
    /// </summary>
    public enum EnumServiceProtocol
    {
        /// <summary>
        /// Connect tries netTcpBinding first.
        /// </summary>
        netTcpBinding,
        basicHttpBinding
    }
}
