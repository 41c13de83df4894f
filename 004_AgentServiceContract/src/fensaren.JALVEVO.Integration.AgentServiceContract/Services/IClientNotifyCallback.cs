/*
 * Callback contract the service uses to push configuration changes and instruction notices to a
 * connected client.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Services
{
    using System.ServiceModel;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;

    public delegate void AgentConfigChangedEventHandler(object sender, AgentConfigChangedNotifyMessage e);

    [ServiceContract]
    public interface IClientNotifyCallback
    {
        /// <summary>
        /// Events are not operation contracts, so they never cross the wire and exist only on the
        /// local implementation.
        /// </summary>
        event AgentConfigChangedEventHandler OnAgentConfigChanged;

        event InstructionDataAvailableEventHandler OnInstructionDataAvailable;

        /// <summary>
        /// This operation is request-reply, so the caller waits for the bool result, unlike the
        /// one-way InstructionDataAvailable.
        /// </summary>
        [OperationContract]
        bool AgentConfigChanged(AgentConfigChangedNotifyMessage message);

        [OperationContract(IsOneWay = true)]
        void InstructionDataAvailable(InstructionDataAvailableNotifyMessage message);
    }
}
