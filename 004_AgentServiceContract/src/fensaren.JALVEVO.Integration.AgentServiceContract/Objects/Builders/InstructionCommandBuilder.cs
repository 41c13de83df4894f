/*
 * Parses a raw instruction string into InstructionCommand objects, using a fixed table of
 * lower-case command names. The string is split on ';' into definitions, each definition on its
 * first '=' into a name and data, and the data on ',' into arguments. Names not in the table are
 * skipped with no error.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Builders
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;

    public class InstructionCommandBuilder
    {
        /// <summary>
        /// The static constructor fills this table once, and it is only read afterwards. Keys are
        /// lower-case because BuildInstructionCommands lower-cases each name before the lookup.
        /// </summary>
        private static readonly Dictionary<string, InstructionCommandName> CommandNameDefs;

        /// <summary>
        ///     The static constructor.
        /// </summary>
        static InstructionCommandBuilder()
        {
            CommandNameDefs = new Dictionary<string, InstructionCommandName>();
            CommandNameDefs.Add("get", InstructionCommandName.GetFile);
            CommandNameDefs.Add("tree", InstructionCommandName.Tree);
            CommandNameDefs.Add("restart", InstructionCommandName.RestartAgent);
            CommandNameDefs.Add("deletefile", InstructionCommandName.DeleteFile);
            CommandNameDefs.Add("maintenance", InstructionCommandName.Maintenance);
            CommandNameDefs.Add("put", InstructionCommandName.PutFile);
            CommandNameDefs.Add("copy", InstructionCommandName.CopyFile);
            CommandNameDefs.Add("updatechannel", InstructionCommandName.UpdateChannel);
            CommandNameDefs.Add("configuration", InstructionCommandName.Configuration);
        }

        public static List<InstructionCommand> BuildInstructionCommands(string rawCommand)
        {
            List<InstructionCommand> instructionCommands = new List<InstructionCommand>();

            // Null, empty or whitespace input returns an empty list, not null.
            if (string.IsNullOrWhiteSpace(rawCommand))
            {
                return instructionCommands;
            }

            string[] cmdDefs = rawCommand.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string cmdDef in cmdDefs)
            {
                // A count of 2 splits only on the first '=', so "put=a=b" gives the data "a=b". A
                // definition with no '=' gets empty data.
                string[] cmdSet = cmdDef.Split(new[] { '=' }, 2);
                // ToLower uses the current culture, and names are not trimmed, so " get" does not
                // match.
                string commandName = cmdSet[0].ToLower();

                string dataStr = cmdSet.Length > 1 ? cmdSet[1] : string.Empty;

                if (CommandNameDefs.ContainsKey(commandName))
                {
                    // Example: "GET=x,,y;tree;foo=1" gives a GetFile command with arguments x and
                    // y (the empty entry is dropped), a Tree command with no arguments, and
                    // nothing for foo.
                    string[] commandArguments = dataStr.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    var command = new InstructionCommand(CommandNameDefs[commandName]);
                    // Each argument gets an empty name and keeps its text unchanged. A repeated
                    // command produces a separate entry each time.
                    command.CommandArguments.AddRange(commandArguments.Select(
                                cmdArgument => new InstructionCommandArgument(string.Empty, cmdArgument)));
                    instructionCommands.Add(command);
                }
            }

            return instructionCommands;
        }
    }
}
