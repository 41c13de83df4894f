using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;
using fensaren.JALVEVO.Integration.AgentServiceContract.Services;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.WebServices
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class WcfLogAppenderProxy : ClientBase<IWcfLogAppenderService>, IWcfLogAppenderService
    {
        public WcfLogAppenderProxy()
            : base("WCFLogService")
        {
        }

        public WcfLogAppenderProxy(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public WcfLogAppenderProxy(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public WcfLogAppenderProxy(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public WcfLogAppenderProxy(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }


        #region Implements IWcfLogAppenderService
        public Version GetServiceVersion()
        {
            return Channel.GetServiceVersion();
        }

        public void Append(LoggingEventContainerMessage request)
        {
            Channel.Append(request);
        }

        public string SayHello(string name)
        {
            var greeting = Channel.SayHello(name);
            Console.WriteLine(greeting);
            return greeting;
        }
        #endregion
    }
}
