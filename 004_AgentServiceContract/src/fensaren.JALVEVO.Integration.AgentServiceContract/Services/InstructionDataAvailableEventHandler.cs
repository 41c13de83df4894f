/*
 * Delegate type for the OnInstructionDataAvailable event declared on IClientNotifyCallback.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Services
{
    using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;

    public delegate void InstructionDataAvailableEventHandler(object sender, InstructionDataAvailableNotifyMessage e);
}
