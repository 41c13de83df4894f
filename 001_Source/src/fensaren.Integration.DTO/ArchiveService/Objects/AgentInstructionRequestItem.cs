/*
 * Serializable description of one instruction request sent to an agent, with its command, state,
 * creation time and list of detail values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    [DataContract]
    public class AgentInstructionRequestItem
    {
        [DataMember]
        public string MessageKey { get; set; }
        [DataMember]
        public int InstructionId { get; set; }
        [DataMember]
        public InstructionCommand CommandId { get; set; }
        [DataMember]
        public int RequestId { get; set; }
        [DataMember]
        public DateTime CreateDate { get; set; }
        [DataMember]
        public List<AgentInstructionRequestItemDetail> InstructionRequestDetail { get; set; }
        [DataMember]
        public AgentRequestStates StateRequest { get; set; }

        /// <summary>
        /// DataContractSerializer does not run this constructor when deserializing, so after
        /// deserialization InstructionRequestDetail is non-null only if the payload supplied it.
        /// </summary>
        public AgentInstructionRequestItem()
        {
            InstructionRequestDetail = new List<AgentInstructionRequestItemDetail>();
        }
        
    }
}
