/*
 * A scheduled task for the Windows task scheduler library and its triggers, exposed as a data
 * contract with extra display helpers. The computed string properties are derived from StartDate,
 * Triggers and TriggerInfos on each read. Their setters discard values, so the helpers cannot
 * drift from the underlying data.
 */
using Microsoft.Win32.TaskScheduler;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.TaskSchedule
{
    [DataContract]
    public class TaskInfo
    {
        /// <summary>
        /// In .NET custom formats, "/" and ":" are the current culture's date and time separators.
        /// Day 5 of month 3 at 14:07 therefore gives "5/3/" followed by the year and " 14:07" only
        /// where the culture uses those symbols.
        /// </summary>
        public string StartDateString
        {
            get
            {
                return StartDate.ToString("d/M/yyyy HH:mm");
            }
            set { }
        }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string EditReceiverName { get; set; }
        [DataMember]
        public string EditInterfaceId { get; set; }
        [DataMember]
        public string AppToRun { get; set; }
        [DataMember]
        public string Parameters { get; set; }
        [DataMember]
        public string FolderPath { get; set; }
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public System.DateTime StartDate { get; set; }

        [DataMember]
        public DaysOfTheWeek DayOfWeek { get; set; }

        [DataMember]
        public bool Enabled { get; set; }

        [DataMember]
        public List<Common.TriggerType> Triggers { get; set; }

        [DataMember]
        public List<TriggerInfo> TriggerInfos { get; set; }

        /// <summary>
        /// Returns each distinct trigger time that differs from StartDate as "HH:mm". For example,
        /// a start at 08:00 with times "08:00", "12:00" and "12:00" gives ["12:00"]. The comparison
        /// is on strings, so "8:00" does not match "08:00".
        /// </summary>
        public string[] MoreTriggerTime
        {
            get { return TriggerInfos.Where(x => x.TriggerTime != StartDate.ToString("HH:mm")).Select(x => x.TriggerTime).Distinct().ToArray(); }
            set { }
        }

        /// <summary>
        /// Joins the trigger names with commas, so Daily and Weekly give "Daily,Weekly" and an
        /// empty list gives "".
        /// </summary>
        public string TriggersString
        {
            get { return string.Join(",", Triggers.Select(x => x.ToString("G")).ToArray()); }
            set { }
        }

        [DataMember]
        public string TriggerTimes { get; set; }

        /// <summary>
        /// Both lists start empty so the helpers above can read them. DataContractSerializer does
        /// not call this constructor, so they can be null after deserialization.
        /// </summary>
        public TaskInfo()
        {
            Triggers = new List<Common.TriggerType>();
            TriggerInfos = new List<TriggerInfo>();
        }
    }

    [DataContract]
    public class TriggerInfo
    {
        [DataMember]
        public string TriggerType { get; set; }

        [DataMember]
        public string Details { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string TriggerTime { get; set; }
    }
}
