using System;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services {
    public class AgentBatchCommand {
        public int BatchCommandId { get; set; }

        public int AgentBatchId { get; set; }

        public string CommandText { get; set; }

        public int CommandOrder { get; set; }

        public int CommandTimeOut { get; set; }

        public AgentBatchCommand() {
            BatchCommandId = 0;
            AgentBatchId = 0;
            CommandText = String.Empty;
            CommandOrder = 0;
            CommandTimeOut = 0;
        }

        /// <summary>
        /// True only when all five fields are equal; null gives false. The non-short-circuit &amp;
        /// evaluates every comparison, but the result is the same as with &amp;&amp;.
        /// </summary>
        public bool CompareTo(AgentBatchCommand otherCommand) {
            if (otherCommand == null) return false;
            return
                    true &
                    (AgentBatchId == otherCommand.AgentBatchId) &
                    (BatchCommandId == otherCommand.BatchCommandId) &
                    (CommandOrder == otherCommand.CommandOrder) &
                    (CommandText == otherCommand.CommandText) &
                    (CommandTimeOut == otherCommand.CommandTimeOut);
        }
    }
}
