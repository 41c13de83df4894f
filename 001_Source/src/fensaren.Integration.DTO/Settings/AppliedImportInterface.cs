/*
 * Describes one import interface as applied to a property. The nullable ids (file, instruction,
 * version, file group, agent) are absent when unset rather than zero.
 */
namespace fensaren.Integration.DTO.Settings
{
    public class AppliedImportInterface
    {
        public string PropertyId { get; set; }

        public int AdapterId { get; set; }

        public int? FileId { get; set; }

        public int? InstructionId { get; set; }

        public string InterfaceName { get; set; }

        public int? InterfaceVersion { get; set; }

        public bool Active { get; set; }

        public string Type { get; set; }

        public string SourcePattern { get; set; }

        public string TargetPattern { get; set; }

        public string DailyStatus { get; set; }

        public int? FileGroupId { get; set; }

        public int? AgentId { get; set; }
    }
}
