/*
 * Notification that names an agent key and the AgentInstruction that has become available for that
 * agent.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;

    [DataContract]
    public class InstructionDataAvailableNotifyMessage : WSRequestMessage
    {

        [DataMember]
        public string AgentKey { get; set; }

        [DataMember]
        public AgentInstruction Instruction { get; set; }

        /// <summary>
        /// No parameterless constructor is declared, so code must supply both values. The base
        /// constructor still runs first and sets the message key and defaults.
        /// </summary>
        public InstructionDataAvailableNotifyMessage(string agentKey, AgentInstruction instruction)
        {
            this.AgentKey = agentKey;
            this.Instruction = instruction;
        }
    }

}
