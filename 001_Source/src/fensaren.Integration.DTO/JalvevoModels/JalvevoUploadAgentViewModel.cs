/*
 * Flattens an instruction, its source system and one agent file rule into a single view model.
 * Every id is nullable, so any of them may be unset.
 */
namespace fensaren.Integration.DTO.JalvevoModels
{
    public class JalvevoUploadAgentViewModel
    {
        public string PropertyId { get; set; }

        public int? InstructionId { get; set; }
        public int? SourceSystemId { get; set; }
        public string SourceSystemName { get; set; }
        public int? AgentId { get; set; }
        public string AgentName { get; set; }
        public string AgentKey { get; set; }
        public string Path { get; set; }
        public string Pattern { get; set; }
        /// <summary>
        /// This is a nullable bool here, while AgentFile stores it as a nullable short, so mapping
        /// between the two needs a conversion.
        /// </summary>
        public bool? DeleteAfterSend { get; set; }
        public string Target { get; set; }
        public string AlternatePath { get; set; }
        public short? NotOlderThen { get; set; }
        public string Extension { get; set; }
    }
}
