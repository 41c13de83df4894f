// Stand-in for the integration (SI) services, the back end of the SI clients, which is not part of Back end.
// It hosts ISystemIntegrationService, ILocalFileWebService, IImportStatusService, ITaskScheduleService,
// IAgentInstructionWebService and IEvent over basicHttpBinding on http://127.0.0.1:port/SI/<service name>,
// each operation doing the plainest honest thing with its input: logs, the process queue, import statuses and
// scheduled tasks are kept in memory; interfaces (settings.xml), properties (properties.xml), option sets
// (optionsets.xml) and import status types (statustypes.xml) are read from the folder it is given; the file
// services work on that folder's files/ (the server's files) and agent/ (an agent's files). Imports, exports
// and reruns are only queued. The Task-based ...Async operations are not answered under Mono.
namespace SIServer
{
    using System;
    using System.ServiceModel;
    using fensaren.Integration.SIServiceReference.EventService;
    using fensaren.Integration.SIServiceReference.SIService;

    public static class SIServerHost
    {
        public static readonly string[] ServiceNames =
        {
            "SystemIntegrationService", "LocalFileWebService", "ImportStatusService", "TaskScheduleService", "AgentInstructionWebService", "EventService"
        };

        /// <summary>
        /// Hosts the services on http://127.0.0.1:port/SI/(service name), a host for each
        /// (Mono's WCF answers the first contract of a host only).
        /// </summary>
        public static ServiceHost[] Open(string folder, int port)
        {
            var store = new SIStore(folder);
            var baseAddress = string.Format("http://127.0.0.1:{0}/SI/", port);
            return new[]
            {
                OpenHost(new SystemIntegrationService(store), typeof(ISystemIntegrationService), baseAddress + ServiceNames[0]),
                OpenHost(new LocalFileWebService(store), typeof(ILocalFileWebService), baseAddress + ServiceNames[1]),
                OpenHost(new ImportStatusService(store), typeof(IImportStatusService), baseAddress + ServiceNames[2]),
                OpenHost(new TaskScheduleService(store), typeof(ITaskScheduleService), baseAddress + ServiceNames[3]),
                OpenHost(new AgentInstructionWebService(store), typeof(IAgentInstructionWebService), baseAddress + ServiceNames[4]),
                OpenHost(new EventService(), typeof(IEvent), baseAddress + ServiceNames[5])
            };
        }

        /// <summary>
        /// The binding of the services, and of their clients: basicHttpBinding carrying large messages.
        /// </summary>
        public static BasicHttpBinding Binding()
        {
            return new BasicHttpBinding
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = { MaxArrayLength = int.MaxValue, MaxStringContentLength = int.MaxValue }
            };
        }

        private static ServiceHost OpenHost(object service, Type contract, string address)
        {
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, Binding(), address);
            host.Open();
            return host;
        }
    }
}
