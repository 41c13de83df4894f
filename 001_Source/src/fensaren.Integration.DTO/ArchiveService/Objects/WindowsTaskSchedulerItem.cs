/*
 * Serializable snapshot of a scheduled task: its state, next and last run times, name and
 * executable path.
 */
using System;
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    [DataContract]
    public class WindowsTaskSchedulerItem
    {
        [DataMember]
        public string TaskState { get; set; }
        [DataMember]
        public DateTime NextRunTime { get; set; }
        [DataMember]
        public DateTime LastRunTime { get; set; }
        [DataMember]
        public string TaskName { get; set; }
        [DataMember]
        public string ExecuteFilePath { get; set; }
        /// <summary>
        /// Strings start empty and run times at DateTime.MinValue when built in code; deserialized
        /// items skip this constructor.
        /// </summary>
        public WindowsTaskSchedulerItem()
        {
            TaskState = string.Empty;
            NextRunTime = DateTime.MinValue;
            LastRunTime = DateTime.MinValue;
            TaskName = string.Empty;
            ExecuteFilePath = string.Empty;
        }
    }
}
