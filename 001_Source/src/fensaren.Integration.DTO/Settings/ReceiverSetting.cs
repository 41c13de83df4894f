/*
 * Defines one receiver setting: name, description, type and level. It also holds the per-chain and
 * per-property values that override or supply it. The property and chain lists are part of the
 * data contract. SettingValue, Mandatory and ReceiverSettingValues are not, so they are lost
 * across that serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.Settings
{
    [DataContract]
    public class ReceiverSetting
    {
        /// <summary>
        /// All three lists start empty, so a new instance can be filled without null checks.
        /// Deserialization through DataContractSerializer skips this constructor, however.
        /// </summary>
        public ReceiverSetting()
        {
            ReceiverChainSettings = new List<ReceiverChainSetting>();
            ReceiverPropertySettings = new List<ReceiverPropertySetting>();
            ReceiverSettingValues = new List<ReceiverSettingValue>();
        }

        [DataMember]
        public int ReceiverSettingId { get; set; }
        [DataMember]
        public int ReceiverId { get; set; }
        [DataMember]
        public string SettingName { get; set; }
        [DataMember]
        public string SettingDescription { get; set; }
        [DataMember]
        public string SettingType { get; set; }
        /// <summary>
        /// The level is stored as a plain int, not as an enum.
        /// </summary>
        [DataMember]
        public int SettingLevel { get; set; }
        [DataMember]
        public List<ReceiverPropertySetting> ReceiverPropertySettings { get; set; }
        [DataMember]
        public List<ReceiverChainSetting> ReceiverChainSettings { get; set; }

        public string SettingValue { get; set; }
        public bool? Mandatory { get; set; }
        public List<ReceiverSettingValue> ReceiverSettingValues { get; set; }

    }
}
