/*
 * Plain record joining a chain and a property to one import interface and one receiver, with a
 * TaskInfo schedule; ChainId is a Guid here but a string in DataJourneyInfo.
 */
using fensaren.Integration.DTO.TaskSchedule;
using System;

namespace fensaren.Integration.DTO.DataJourney {
    public class DataJourneyReceiverInfo {

        public Guid ChainId { get; set; }
        public string ChainName { get; set; }
        public string SourceDatabase { get; set; }
        public string PropertyId { get; set; }
        public string PropertyName { get; set; }
        public int HierarchyId { get; set; }
        public int InterfaceId { get; set; }
        public string InterfaceNameLong { get; set; }
        /// <summary>
        /// The interface, the import and the receiver each have their own active flag, and the
        /// three are set independently.
        /// </summary>
        public bool InterfaceActive { get; set; }
        public bool OnReceiver { get; set; }
        public bool IsNewImportStructure { get; set; }
        public int ReceiverId { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverTypeName { get; set; }
        public string ReceiverDescription { get; set; }
        public bool ImportActive { get; set; }
        public bool ReceiverActive { get; set; }
        public TaskInfo ScheduleInfo { get; set; }
    }
}
