/*
 * One detail line of an import status notification log. It records an adapter's source pattern and
 * system, name, version and id, scope, room, Otb and holiday flags, import date, import status and
 * a comment.
 */
using System;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public class ImportStatusNotificationLogDetailItem
    {
        #region Properties

        public long LogDetailId { get; set; }
        /// <summary>
        /// LogId ties this line to its parent log entry.
        /// </summary>
        public int LogId { get; set; }
        public string SourcePattern { get; set; }
        public string SourceSystem { get; set; }
        public string AdapterName { get; set; }
        public int AdapterVersion { get; set; }
        public int AdapterId { get; set; }
        public string Scope { get; set; }
        public bool IsRoom { get; set; }
        public bool IsOtb { get; set; }
        public DateTime ImportDate { get; set; }
        public AdapterFileImportStatus ImportStatus { get; set; }
        public bool IsHoliday { get; set; }
        public string Comment { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// ImportStatus starts at AdapterFileImportStatus.Unknown, ImportDate at DateTime.MinValue
        /// and every flag at false, so a new line reports no import until filled in.
        /// </summary>
        public ImportStatusNotificationLogDetailItem()
        {
            LogDetailId = 0;
            LogId = 0;
            SourceSystem = string.Empty;
            SourcePattern = string.Empty;
            AdapterName = string.Empty;
            AdapterVersion = 0;
            AdapterId = 0;
            Scope = string.Empty;
            IsRoom = false;
            IsOtb = false;
            ImportDate = DateTime.MinValue;
            ImportStatus = AdapterFileImportStatus.Unknown;
            Comment = string.Empty;
            IsHoliday = false;
        }
        #endregion
    }
}
