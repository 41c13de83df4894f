/*
 * Contract for sending logging events to a service, plus calls that return a version and a
 * greeting.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Services
{
    using System.ServiceModel;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;

    [ServiceContract]
    public interface IWcfLogAppenderService
    {
        [OperationContract]
        System.Version GetServiceVersion();

        /// <summary>
        /// Name sets the wire operation name to AppendLoggingEvent, so renaming the C# method
        /// leaves the contract unchanged but changing Name does not. It is one-way, so no reply
        /// comes back.
        /// </summary>
        [OperationContract(Name = "AppendLoggingEvent", IsOneWay = true)]
        void Append(LoggingEventContainerMessage request);

        [OperationContract]
        string SayHello(string name);
    }
}
