/*
 * Result of an instruction carried out by an agent: a completion flag, a finish time and detail
 * lines, linked to the request by RequestId.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    [DataContract]
    public class AgentInstructionResponseItem
    {
        [DataMember]
        public int ResponseId { get; set; }

        [DataMember]
        public int RequestId { get; set; }

        [DataMember]
        public bool IsDone { get; set; }

        [DataMember]
        public DateTime FinishedTime { get; set; }

        [DataMember]
        public List<AgentInstructionResponseItemDetail> InstructionResponseDetail { get; set; }


        /// <summary>
        /// FinishedTime starts at DateTime.MinValue and IsDone at false, so a new item reads as not
        /// finished.
        /// </summary>
        public AgentInstructionResponseItem()
        {
            ResponseId = 0;
            ResponseId = 0;
            IsDone = false;
            FinishedTime = DateTime.MinValue;
            InstructionResponseDetail = new List<AgentInstructionResponseItemDetail>();
        }
    }
}
