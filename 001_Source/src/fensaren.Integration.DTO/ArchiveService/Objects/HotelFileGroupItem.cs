/*
 * A named file group of a hotel, identified by group, database and hierarchy ids and the hotel
 * GUID; new items hold zeros and empty strings.
 */
namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public class HotelFileGroupItem
    {
        #region Properties

        public int FileGroupId { get; set; }
        public string FileGroupName { get; set; }
        public int DatabaseId { get; set; }
        public int HierarchyId { get; set; }
        public string HotelGUID { get; set; }
        #endregion

        #region Constructor

        public HotelFileGroupItem()
        {
            FileGroupId = 0;
            FileGroupName = string.Empty;
            DatabaseId = 0;
            HierarchyId = 0;
            HotelGUID = string.Empty;
        }
        #endregion
    }
}
