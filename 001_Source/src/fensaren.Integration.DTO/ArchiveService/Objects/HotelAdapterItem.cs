/*
 * Record of a hotel adapter with integer flags and identifiers and the property, adapter and
 * category names.
 */
namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public class HotelAdapterItem
    {
        #region Properties
        
        /// <summary>
        /// No constructor sets defaults, so every int starts at 0 and every string at null. Flags
        /// such as Active are ints, not bools.
        /// </summary>
        public int AdapterId { get; set; }
        public int doMoveAndCopy { get; set; }
        public int doDDLoad { get; set; }
        public int ScopeCategory { get; set; }
        public int DatabaseId { get; set; }
        public int SourceDatabase { get; set; }
        public int HierarchyId { get; set; }
        public string PropertyName { get; set; }
        public string AdapterName { get; set; }
        public string CategoryName { get; set; }
        public int Active { get; set; }
        public int ddLoadActive { get; set; }
        public int CurrentTime { get; set; }
        public int EarliestAvailable { get; set; }
        public int SourceProvider { get; set; }
        #endregion
    }
}
