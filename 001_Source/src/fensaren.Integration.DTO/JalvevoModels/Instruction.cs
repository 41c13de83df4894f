/*
 * Describes one import instruction for a property. It holds the source system, an import date
 * window, send and change timestamps, an optional agent and the agent and adapter file rules that
 * belong to it.
 */
using System;
using System.Collections.Generic;

namespace fensaren.Integration.DTO.JalvevoModels
{
    public class Instruction
    {
        public int InstructionId { get; set; }
        public string PropertyId { get; set; }
        public int? FileGroupId { get; set; }
        public string SourceSystem { get; set; }
        public DateTime? ImportDateFrom { get; set; }
        public DateTime? ImportDateTo { get; set; }
        public bool SendNow { get; set; }
        public string Other { get; set; }
        public DateTime? Reported { get; set; }
        public DateTime? LastSent { get; set; }
        public DateTime? LastChanged { get; set; }
        /// <summary>
        /// Active is a nullable timestamp rather than a boolean, so null, not false, is its unset
        /// state.
        /// </summary>
        public DateTime? Active { get; set; }
        public string InactiveMessage { get; set; }
        public string PathOverride { get; set; }
        public bool? HasAgent { get; set; }
        public int? AgentId { get; set; }
        public string LastKnownAgentSession { get; set; }
        public int SourceProvider { get; set; }
        public DateTime? EarliestTime { get; set; }
        public int? InstructionStatus { get; set; }

        public Agent Agent { get; set; }
        /// <summary>
        /// Both lists have no initializer and start as null, so callers must check them or create
        /// them before adding.
        /// </summary>
        public List<AgentFile> AgentFiles { get; set; }
        public List<AdapterFile> AdapterFiles { get; set; }
    }
}
