/*
 * One queued process entry: name, priority, group, serialized data, status and session, with
 * queued, running and completion times.
 */
using System;

namespace fensaren.Integration.DTO.MessageQueue
{
    public class ProcessQueue
    {
        public int QueueId { get; set; }
        public string ProcessName { get; set; }
        public short Priority { get; set; }
        public string GroupName { get; set; }
        public string ProcessData { get; set; }
        public string Status { get; set; }
        public DateTime Queued { get; set; }
        /// <summary>
        /// Running and Complete are nullable, while Queued always holds a value.
        /// </summary>
        public DateTime? Running { get; set; }
        public DateTime? Complete { get; set; }
        public Guid SessionId { get; set; }
        public int RunningDuration { get; set; }
    }
}
