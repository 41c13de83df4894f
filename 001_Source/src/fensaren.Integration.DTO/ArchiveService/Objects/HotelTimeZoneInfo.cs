/*
 * Time zone data for a hotel: its identifiers, an integer offset and an earliest time.
 */
using System;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public class HotelTimeZoneInfo
    {
        #region Properties

        public string HotelGUID { get; set; }
        public int HotelId { get; set; }
        public int DatabaseId { get; set; }
        public int TimezoneOffset { get; set; }
        public DateTime EaliestTime { get; set; }

        #endregion
        #region Constructor

        /// <summary>
        /// The offset starts at 0, EaliestTime at DateTime.MinValue and HotelGUID empty.
        /// </summary>
        public HotelTimeZoneInfo()
        {
            HotelId = 0;
            DatabaseId = 0;
            HotelGUID = string.Empty;
            TimezoneOffset = 0;
            EaliestTime = DateTime.MinValue;
        } 
        #endregion
    }
}
