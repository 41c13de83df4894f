/*
 * Describes one receiver: its identity, type, class name and settings, plus chain, property,
 * interface and import state and a date range. Only the DataMember properties form its data
 * contract. The remaining fields, such as ChainId, PropertyId and ImportActive, are not part of
 * that payload. ReceiverTypeId and ReceiverType are separate values that nothing here keeps
 * aligned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.Settings
{
    [DataContract]
    public class Receiver
    {
        /// <summary>
        /// The constructor starts ReceiverSettings as an empty list so that callers can add to it
        /// directly. DataContractSerializer does not run constructors when it deserializes, though,
        /// so the list can still be null after that path.
        /// </summary>
        public Receiver()
        {
            ReceiverSettings = new List<ReceiverSetting>();
        }

        [DataMember]
        public int ReceiverId { get; set; }

        [DataMember]
        public int ReceiverTypeId { get; set; }

        [DataMember]
        public string ReceiverName { get; set; }

        [DataMember]
        public string ReceiverClassName { get; set; }

        [DataMember]
        public ReceiverType ReceiverType { get; set; }

        [DataMember]
        public List<ReceiverSetting> ReceiverSettings { get; set; }

        public int ChainId { get; set; }

        public string PropertyId { get; set; }

        public int InterfaceId { get; set; }
        public List<int> InterfaceIds { get; set; }
        public bool ReceiverActive { get; set; }

        public bool ImportActive { get; set; }

        public string InterfaceName { get; set; }

        public string EditReceiverId { get; set; }

        public string ReceiverPropertyId { get; set; }

        public string EditInterfaceId { get; set; }

        public string ReceiverDescription { get; set; }

        [DataMember]
        public DateTime? FromDate { get; set; }

        [DataMember]
        public DateTime? ToDate { get; set; }

        public int DepartmentId { get; set; }

        [DataMember]
        public bool ParallelRunning { get; set; }
    }
}
