using System;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core
{
    /// <summary>
    /// Parts of the agent configuration to apply again; the bits are those of AgentConfigCompareResult.
    /// </summary>
    [Flags]
    public enum AgentConfigChangedOption
    {
        /// <summary>
        /// AgentConfigCompareResult.DifferentPatternConfig
        /// </summary>
        Watcher = 2,

        /// <summary>
        /// AgentConfigCompareResult.DifferentBatchConfig
        /// </summary>
        Batch = 4,

        /// <summary>
        /// AgentConfigCompareResult.DifferentAgentFileLogin
        /// </summary>
        FileLogins = 8,

        /// <summary>
        /// AgentConfigCompareResult.DifferentUpdateChannel
        /// </summary>
        UpdateChannel = 16,

        /// <summary>
        /// Every bit of AgentConfigCompareResult, DifferentData included
        /// </summary>
        All = 31
    }
}
