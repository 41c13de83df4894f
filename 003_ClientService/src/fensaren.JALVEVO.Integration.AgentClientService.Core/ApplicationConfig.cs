namespace fensaren.JALVEVO.Integration.AgentClientService.Core
{
    /// <summary>
    /// This class represents AppSettings used for initial Agent configuration. AppSetting variables will not be changeable at runtime.
    /// </summary>
    public static class ApplicationConfig
    {
        /// <summary>
        /// Gets or sets the Client Key used to identify the agent for service.
        /// </summary>
        public static string AgentKey { get; set; }
    }
}
