using System;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.AutoUpdate
{
    /// <summary>
    /// Version of the running agent.
    /// </summary>
    public static class AutoUpdateService
    {
        /// <summary>
        /// Gets the assembly version of the running agent.
        /// </summary>
        public static Version CurrentVersion
        {
            get { return typeof(AutoUpdateService).Assembly.GetName().Version; }
        }

        /// <summary>
        /// Gets the version of the running agent, formatted as AgentAutoUpdate.VersionString.
        /// </summary>
        public static string CurrentVersionString
        {
            get
            {
                Version version = CurrentVersion;
                return new AgentAutoUpdate
                {
                    Version = version.Major,
                    MajorBuild = version.Minor,
                    MinorBuild1 = version.Build,
                    MinorBuild2 = version.Revision
                }.VersionString;
            }
        }
    }
}
