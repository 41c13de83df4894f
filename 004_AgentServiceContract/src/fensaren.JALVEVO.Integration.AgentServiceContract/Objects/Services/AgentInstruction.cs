using System;
using System.Collections.Generic;
using System.Linq;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services {
    /// <summary>
    /// This is the entity class for the table XXXX_AGENT_SERVICE.DTI_AGENTINSTRUCTION. This table is used as a
    /// message queue for the service <-> agent communication.
    /// 
    /// It is currently used for the following operations:
    /// 
    /// * Traffic handling (list, delete, send, retrieve file system elements)
    /// * Agent configuration handling
    /// * Agent upgrade handling
    /// * Batch command handling
    /// * Logging handling for synchronize logging and agent-log operations
    /// 
    /// Command-series can be created. This is used when the upgrade feature stops the agent to upgrade itself. 
    /// It will then first send back the upgrade status to the server and instantly start up again. This is handled
    /// via a command series for the upgrade instruction.
    /// </summary>
    public class AgentInstruction {

        /// <summary>
        /// Unique key on the message queue, table column "InstructionID"
        /// </summary>
        public int InstructionId { get; set; }

        public string HotelId { get; set; }

        /// <summary>
        /// Nullable, unlike AgentId on batches and logins, so an instruction can exist without a
        /// numeric agent id.
        /// </summary>
        public Nullable<int> AgentId { get; set; }

        public string AgentKey { get; set; }

        public string SourceSystem { get; set; }

        /// <summary>
        /// The file group chars to operate on
        /// </summary>
        public int FileGroup { get; set; }

        public bool SendFileNow {get; set;}

        public string InstructionCommandRaw { get; set; }

        /// <summary>
        /// Response date from the agent, when the agent has something to report regarding the instruction
        /// </summary>
        public Nullable<DateTime> Reported { get; set; }

        public Nullable<DateTime> LastSent { get; set; }

        public Nullable<DateTime> LastChanged { get; set; }

        /// <summary>
        /// A timestamp rather than a flag; InactiveMessage sits beside it for the inactive case.
        /// </summary>
        public Nullable<DateTime> Active { get; set; }

        public string InactiveMessage { get; set; }

        public string PathOverride { get; set; }

        public string LastKnownAgentSession { get; set; }

        public Nullable<DateTime> EarliestTime { get; set; }

        /// <summary>
        /// Holds the command series described above, such as the upgrade sequence that reports its
        /// status before the agent starts again.
        /// </summary>
        public List<InstructionCommand> InstructionCommands { get; set; }
    }
}
