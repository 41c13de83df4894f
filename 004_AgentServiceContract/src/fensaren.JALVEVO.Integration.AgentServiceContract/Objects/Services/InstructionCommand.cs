using System;
using System.Collections.Generic;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services {
    public class InstructionCommand {
        /// <summary>
        /// A new command defaults to None with no arguments.
        /// </summary>
        public InstructionCommand() : this(InstructionCommandName.None) {
        }

        public InstructionCommand(InstructionCommandName commandName) {
            this.CommandName = commandName;
            // Always created, so callers can add arguments without a null check.
            this.CommandArguments = new List<InstructionCommandArgument>();
        }

        public InstructionCommandName CommandName { get; set; }

        public List<InstructionCommandArgument> CommandArguments { get; set; }
    }

    /// <summary>
    /// Name/value pair. InstructionCommandBuilder sets only the value and leaves the name empty.
    /// </summary>
    public class InstructionCommandArgument {
        public InstructionCommandArgument() : this(String.Empty, String.Empty) {
        }

        public InstructionCommandArgument(string argumentName, string argumentValue) {
            this.ArgumentName = argumentName;
            this.ArgumentValue = argumentValue;
        }

        public string ArgumentName { get; set; }

        public string ArgumentValue { get; set; }
    }
}
