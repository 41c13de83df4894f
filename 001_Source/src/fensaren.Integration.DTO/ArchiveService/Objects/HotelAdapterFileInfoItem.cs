/*
 * Describes an adapter file setup for a hotel: hotel and database identifiers, property name,
 * source system and pattern, and the adapter's name, version and id.
 */
namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public class HotelAdapterFileInfoItem
    {
        #region Constructor
        
        /// <summary>
        /// All strings start empty and all numbers at 0, so a new item has no null fields.
        /// </summary>
        public HotelAdapterFileInfoItem()
        {
            HotelGUID = string.Empty;
            DatabaseId = 0;
            HierarchyId = 0;
            PropertyName = string.Empty;
            SourceSystem = string.Empty;
            SourcePattern = string.Empty;
            AdapterName = string.Empty;
            AdapterVersion = 0;
            AdapterId = 0;
        }
        #endregion

        #region Properties
        
        public string HotelGUID { get; set; }
        public int DatabaseId { get; set; }
        public int HierarchyId { get; set; }
        public string PropertyName { get; set; }
        public string SourceSystem { get; set; }
        public string SourcePattern { get; set; }
        public string AdapterName { get; set; }
        public int AdapterVersion { get; set; }
        public int AdapterId { get; set; }


        #endregion
    }
}
