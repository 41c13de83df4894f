using System;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.AgentInstructions
{
    /// <summary>
    /// Carries the response of a processed instruction command.
    /// </summary>
    public class InstructionResponseEventArgs : EventArgs
    {
        public BaseInstructionResponse InstructionResponse { get; private set; }

        public InstructionResponseEventArgs(BaseInstructionResponse instructionResponse)
        {
            InstructionResponse = instructionResponse;
        }
    }
}
