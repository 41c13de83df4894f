/*
 * A holiday period for a hotel, with a description, from and to dates and an active flag.
 */
using System;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public class HotelHolidayInfoItem
    {
        #region Properties
        public int HolidayId { get; set; }
        public int DatabaseId { get; set; }
        public int HierarchyId { get; set; }
        public string HolidayDesc { get; set; }
        public DateTime HolidayDateFrom { get; set; }
        public DateTime HolidayDateTo { get; set; }
        public bool Active { get; set; }

        #endregion
        #region Constructor

        public HotelHolidayInfoItem()
        {
            HolidayId = 0;
            DatabaseId = 0;
            HierarchyId = 0;
            HolidayDesc = string.Empty;
            // Both dates take the local time at construction, read in two separate calls, so a new
            // item spans an empty or near-empty period until real dates are set.
            HolidayDateFrom = DateTime.Now;
            HolidayDateTo = DateTime.Now;
            Active = false;
        }
        #endregion
    }
}
