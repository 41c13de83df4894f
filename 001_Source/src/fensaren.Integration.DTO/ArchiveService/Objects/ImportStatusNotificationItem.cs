/*
 * Import status notification state of one hotel in a database: the log id, last update time and an
 * optional log item.
 */
using System;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public class ImportStatusNotificationItem
    {
        #region Properties

        public int DatabaseId { get; set; }
        public int HotelId { get; set; }
        public long LogId { get; set; }
        public DateTime LastUpdateTime { get; set; }
        public ImportStatusNotificationLogItem LogItem { get; set; }
        #endregion

        #region Constructor

        public ImportStatusNotificationItem()
        {
            DatabaseId = 0;
            HotelId = 0;
            LogId = 0;
            LastUpdateTime = DateTime.MinValue;
            // LogItem stays null until a log entry is attached, so readers must check it before
            // use.
            LogItem = null;
        }
        #endregion
    }
}
