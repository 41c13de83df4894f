using System.Runtime.Serialization;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients {
    /// <summary>
    /// Shared by every agent reply; InstructionId ties the reply to the queued instruction it
    /// answers.
    /// </summary>
    [DataContract]
    public class BaseInstructionResponse {
        [DataMember]
        public InstructionCommandName InstructionCommand { get; set; }

        [DataMember]
        public int InstructionId { get; set; }
    }
}
