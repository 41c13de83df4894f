/*
 * One import status notification log entry for a hotel. It holds creation and hotel times, source
 * and destination objects, email content, notification type and status, and its detail lines.
 */
using System;
using System.Collections.Generic;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public class ImportStatusNotificationLogItem
    {
        #region Properties

        public long LogId { get; set; }
        public int DatabaseId { get; set; }
        public int HotelId { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime HotelTime { get; set; }
        public string SourceObject { get; set; }
        public string DestinationObject { get; set; }
        public string EmailContent { get; set; }
        public ImportStatusNotificationType NotificationType { get; set; }
        public ImportStatusNotificationStatus NotificationStatus { get; set; }

        public List<ImportStatusNotificationLogDetailItem> LogDetails { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// New entries default to the Email notification type and Unknown status with an empty
        /// LogDetails list. HotelTime is not set and holds default(DateTime), which equals
        /// DateTime.MinValue.
        /// </summary>
        public ImportStatusNotificationLogItem()
        {
            LogId = 0;
            DatabaseId = 0;
            HotelId = 0;
            CreateTime = DateTime.MinValue;
            SourceObject = string.Empty;
            DestinationObject = string.Empty;
            EmailContent = string.Empty;
            NotificationType = ImportStatusNotificationType.Email;
            NotificationStatus = ImportStatusNotificationStatus.Unknown;

            LogDetails = new List<ImportStatusNotificationLogDetailItem>();
        }
        #endregion
    }
}
