/*
 * Describes one hotel and where its files live under a shared cargo bay root. The hotel folder is
 * built from the configured root, the entry and the sub-entry, and the inbox, copied and per-date
 * copied folders are built beneath it. Path properties are computed on every read from
 * CargoBayEntry and CargoBaySubEntry, so changing those two moves every derived path. The item
 * also carries adapters, inbox files and copied-date folders and files, which the constructor
 * makes empty rather than null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using fensaren.Utilities;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public class HotelInfoItem
    {
        #region Properties

        //cargobay + entry + subentry
        public static string CARGOBAY_ABSOLUTE_PATH = ConfigHelper.GetConfigProperty("CargobayFolder",typeof(ConfigHelper));
        private const string COPIED_FOLDER_NAME = @"Data\Copied";
        private const string INBOX_FOLDER_NAME = @"Data\Inbox";
        public const string COPIED_FOLDER_DATE_FORMAT = "yyyyMMdd";
        public HotelInfoItem()
        {
            DatabaseId = 0;

            HotelId = 0;

            HotelGUIId = string.Empty;

            HotelAdapters = new List<HotelAdapterItem>();

            CargoBayEntry = string.Empty;

            CargoBaySubEntry = string.Empty;

            DDCollectorEntry = string.Empty;

            CopiedDateDirectories = new List<DirectoryInfoItem>();

            CopiedDateFiles = new Dictionary<string, List<FileInfoItem>>();

            InboxFiles = new List<FileInfoItem>();

            InboxFolder = new DirectoryInfoItem();

            CopiedDateFolder = new Dictionary<string, DirectoryInfoItem>();
        }

        public string CargoBayEntry { get; set; }

        /// <summary>
        /// Example: root C:\Bay, entry H1 and an empty sub-entry give C:\Bay\H1\H1, while sub-entry
        /// S2 gives C:\Bay\H1\S2.
        /// </summary>
        public string CargoBayLocation
        {
            get
            {
                return Path.Combine(CARGOBAY_ABSOLUTE_PATH, CargoBayEntry,
                                    string.IsNullOrEmpty(CargoBaySubEntry) ? CargoBayEntry : CargoBaySubEntry);
            }
            // XmlSerializer writes only read/write properties, so this no-op setter lets the
            // computed path be serialized while any assigned value is dropped.
            set{ }
        }

        public string CargoBaySubEntry { get; set; }

        /// <summary>
        /// XmlIgnore keeps these file and folder collections out of XmlSerializer output.
        /// </summary>
        [XmlIgnore]
        [DataMember]
        public List<DirectoryInfoItem> CopiedDateDirectories { get; set; }

        [XmlIgnore]
        [DataMember]
        public Dictionary<string, List<FileInfoItem>> CopiedDateFiles { get; set; }

        [XmlIgnore]
        [DataMember]
        public Dictionary<string, DirectoryInfoItem> CopiedDateFolder { get; set; }

        public string CopiedFolderLocation
        {
            get
            {
                return Path.Combine(CargoBayLocation, COPIED_FOLDER_NAME);
            }
            set
            {
                //do nothing
            }
        }

        public Guid DatabaseGuid { get; set; }

        public int DatabaseId { get; set; }

        public string DatabaseName { get; set; }

        public string ChainName { get; set; }

        public string DDCollectorEntry { get; set; }

        [XmlIgnore]
        public List<HotelAdapterItem> HotelAdapters { get; set; }

        public string HotelGUIId { get; set; }

        public int HotelId { get; set; }

        public string HotelName { get; set; }

        public int HierarchyId { get; set; }

        [XmlIgnore]
        [DataMember]
        public List<FileInfoItem> InboxFiles { get; set; }

        [XmlIgnore]
        [DataMember]
        public DirectoryInfoItem InboxFolder { get; set; }

        public string InboxFolderLocation
        {
            get
            {
                return Path.Combine(CargoBayLocation, INBOX_FOLDER_NAME);
            }
            set
            {
                //do nothing
            }
        }
        #endregion

        /// <summary>
        /// The date becomes a folder name made of a four-digit year, two-digit month and two-digit
        /// day, appended under Data\Copied in the hotel folder.
        /// </summary>
        public string GetCopiedLocationForDate(DateTime date)
        {
            return Path.Combine(CopiedFolderLocation, date.ToString(COPIED_FOLDER_DATE_FORMAT));
        }
    }
}
