/*
 * Links one instruction to a file rule made of source and target patterns, an optional adapter
 * with its argument string, and optional flags for move and copy, loading and reuse. All flags are
 * nullable, so each one may be left unset.
 */
namespace fensaren.Integration.DTO.JalvevoModels
{
    public class AdapterFile
    {
        public int FileId { get; set; }
        public int InstructionId { get; set; }
        public string DDCollectorEntry { get; set; }
        public string DDCollectorSubEntry { get; set; }
        public int? HierarchyId { get; set; }
        public string SourcePattern { get; set; }
        public string TargetPattern { get; set; }
        public int? AdapterId { get; set; }
        public string AdapterArgs { get; set; }
        public bool? DoMoveAndCopy { get; set; }
        public bool? DoDDLoad { get; set; }
        public bool? ReuseIfMissing { get; set; }
        public bool? ReuseExpires { get; set; }

        public Adapter Adapter { get; set; }
    }
}
