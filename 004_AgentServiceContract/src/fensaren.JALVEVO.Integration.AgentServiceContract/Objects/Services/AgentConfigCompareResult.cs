/*
 * Bit flags that name which parts of two agent configurations differ. Same (0) means no bit is
 * set; for example, DifferentData | DifferentBatchConfig is 5.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services
{
    using System;

    [Flags]
    public enum AgentConfigCompareResult
    {
        Same = 0,

        DifferentData = 1,

        DifferentPatternConfig = 2,

        DifferentBatchConfig = 4,

        DifferentAgentFileLogin = 8,

        DifferentUpdateChannel = 16
    }
}
