/*
 * Links an adapter file to an instruction, a hierarchy and an adapter. It holds collector entries,
 * source and target patterns, the adapter file and its arguments.
 */
namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public class HotelAdapterFileItem
    {
        #region Properties
        
        /// <summary>
        /// With no constructor, numbers start at 0 and strings at null.
        /// </summary>
        public int FileId { get; set; }

        public int InstructionId { get; set; }

        public int HierarchyId { get; set; }

        public int AdapterId { get; set; }

        public string DDCollectorEntry { get; set; }

        public string DDCollectorSubEntry { get; set; }

        public string SourcePattern { get; set; }

        public string TargetPattern { get; set; }

        public string AdapterFile { get; set; }

        public string AdapterArgs { get; set; }
        #endregion
    }
}
