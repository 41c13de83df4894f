/*
 * Row model for a chain property's import journey: nullable receive and import times, row counts,
 * and read-only string properties that turn those values into HTML snippets for display. Dates are
 * printed as dd-MM-yyyy with 24-hour time. A missing time shows NOT YET. The exception is today's
 * import time, which shows Not available when IsNewImportStructure is false.
 */
using System;

namespace fensaren.Integration.DTO.DataJourney
{
    public class DataJourneyInfo
    {
        public int recid { get; set; }
        public string ChainId { get; set; }
        public Guid ChainGuid { get; set; }
        public string ChainName { get; set; }
        public string PropertyId { get; set; }
        public Guid PropertyIdGuid { get; set; }
        public string PropertyName { get; set; }
        public string AdapterName { get; set; }
        public DateTime? LastFileReceivedTime { get; set; }
        public DateTime? LastFileImportedTime { get; set; }
        public DateTime? TodayFileReceivedTime { get; set; }
        public DateTime? TodayFileImportedTime { get; set; }
        public string SourcePattern { get; set; }
        
        /// <summary>
        /// Green only when today's import time exists and ImportedRows has a value above zero; a
        /// time with null or zero rows falls through to the red branches below.
        /// </summary>
        public string TodayFileImportedTimeString {
            get
            {
                if (this.TodayFileImportedTime.HasValue)
                {
                    if (this.ImportedRows.HasValue)
                    {
                        if (this.ImportedRows.Value > 0)
                            return string.Format("<span style='color:green;'><b>{0}</b></span>", this.TodayFileImportedTime.Value.ToString("dd-MM-yyyy HH:mm:ss"));
                    }
                }

                // A time reaches this line only when rows were null or zero, so the same timestamp
                // is shown in red; for example, a time with ImportedRows 0 gives a red timestamp.
                if (this.TodayFileImportedTime.HasValue)
                    return string.Format("<span style='color:red;'><b>{0}</b></span>", this.TodayFileImportedTime.Value.ToString("dd-MM-yyyy HH:mm:ss"));
                else if (!IsNewImportStructure)
                    return "<span style='color:red;'><b>Not available</b></span>";
                else
                    return "<span style='color:red;'><b>NOT YET</b></span>";
            }
        }

        public string LatestFileImportedTimeString {

            get
            {
                // Unlike the today properties, a present value is returned as bare text with no
                // span around it.
                if (!this.LastFileImportedTime.HasValue)
                    return "<span style='color:gray;'><b>NOT YET</b></span>";
                return this.LastFileImportedTime.Value.ToString("dd-MM-yyyy HH:mm:ss");
            }
        }

        public string TodayFileReceivedTimeString
        {
            get
            {
                if (!this.TodayFileReceivedTime.HasValue)
                    return "<span style='color:red;'><b>NOT YET</b></span>";

                return string.Format("<span style='color:green;'><b>{0}</b></span>", this.TodayFileReceivedTime.Value.ToString("dd-MM-yyyy HH:mm:ss"));
            }
        }

        public string LatestFileReceivedTimeString
        {
            get
            {
                if (!this.LastFileReceivedTime.HasValue)
                    return "<span style='color:gray;'><b>NOT YET</b></span>";
                return this.LastFileReceivedTime.Value.ToString("dd-MM-yyyy HH:mm:ss");
            }
        }

        public string ImportedRowsString
        {
            get
            {
                // Null gives an empty string rather than 0, so "no count" and "zero rows" read
                // differently.
                if (!this.ImportedRows.HasValue)
                    return string.Empty;
                
                return this.ImportedRows.Value.ToString();
            }
        }
        
        public string ImportDuration { get; set; }

        /// <summary>
        /// Nullable so that TodayFileImportedTimeString can tell a missing count apart from zero.
        /// </summary>
        public int? ImportedRows { get; set; }
        public int GroupedRows { get; set; }
        public bool Active { get; set; }
        public bool IsNewImportStructure { get; set; }

       
    }

}
