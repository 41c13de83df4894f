/*
 * Holds one agent's file rule for an instruction: path, alternate path, extension, pattern, target
 * and replace strings, and short-valued delete and age settings.
 */
namespace fensaren.Integration.DTO.JalvevoModels
{
    public class AgentFile
    {
        public int AgentFileId { get; set; }
        public int AgentId { get; set; }

        public int InstructionId { get; set; }
        public string Extension { get; set; }
        public string Path { get; set; }
        public string AlternatePath { get; set; }
        public short? DeleteAfterSend { get; set; }
        public string Pattern { get; set; }
        public string Target { get; set; }
        public string Replace { get; set; }
        public short? NotOlderThen { get; set; }

        /// <summary>
        /// Loaded agent that matches the AgentId key above.
        /// </summary>
        public Agent Agent { get; set; }
    }
}
