/*
 * Carries the server's auto-update package to OnAutoUpdateRequested handlers. It is set only by
 * the constructor, and the handler also checks it for null.
 */
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;
using System;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.WebServices
{
    public class AgentAutoUpdateRequestedEventArgs:EventArgs
    {
        public AgentAutoUpdate AutoUpdate { get; private set; }

        public AgentAutoUpdateRequestedEventArgs(AgentAutoUpdate autoUpdate)
        {
            AutoUpdate = autoUpdate;
        }
    }
}
