namespace fensaren.JALVEVO.Integration.AgentClientService.Core
{
    /// <summary>
    /// State of the client application.
    /// </summary>
    public enum ClientApplicationStatus
    {
        /// <summary>
        /// Set at the start of StartApplication. It stays set if startup throws.
        /// </summary>
        Loading,
        Running,
        Restarting
    }
}
