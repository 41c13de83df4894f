using System;
using System.Collections.Generic;
using System.Linq;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services {
    public class AgentBatch {
        public int AgentBatchId { get; set; }

        public string BatchName { get; set; }

        public int AgentId { get; set; }

        public bool Active { get; set; }

        public DateTime ActiveDate { get; set; }

        public int RunInterval { get; set; }

        public int RunTimeOut { get; set; }

        public int BatchOrder { get; set; }

        public List<AgentBatchCommand> Commands { get; set; }

        public AgentBatch() {
            AgentBatchId = 0;
            BatchName = String.Empty;
            AgentId = 0;
            Active = false;
            ActiveDate = DateTime.MinValue;
            RunInterval = 0;
            RunTimeOut = 0;
            BatchOrder = 0;

            Commands = new List<AgentBatchCommand>();
        }

        /// <summary>
        /// Null gives false. All scalar fields must match, then both command lists must have the
        /// same count. Each command must find a partner with the same BatchCommandId that compares
        /// equal, so command order does not matter.
        /// </summary>
        internal bool CompareTo(AgentBatch otherBatch) {
            if (otherBatch == null) return false;
            var same = true;
            same &= Active == otherBatch.Active;
            same &= ActiveDate == otherBatch.ActiveDate;
            same &= AgentBatchId == otherBatch.AgentBatchId;
            same &= AgentId == otherBatch.AgentId;
            same &= BatchName == otherBatch.BatchName;
            same &= BatchOrder == otherBatch.BatchOrder;
            same &= RunInterval == otherBatch.RunInterval;
            same &= RunTimeOut == otherBatch.RunTimeOut;
            // Returns early, so the command lists are walked only when the scalars already match.
            if (!same) return false;
            same &= Commands.Count == otherBatch.Commands.Count;
            if (!same) return false;
            foreach (var command in Commands) {
                // If the other list repeats an id, only the first match is compared.
                var otherCommand = otherBatch.Commands.FirstOrDefault(p => p.BatchCommandId == command.BatchCommandId);
                if (otherCommand == null) return false;
                same &= command.CompareTo(otherCommand);
            }
            return same;
        }
    }
}
