/*
 * Data contract types for receiver setting values at different scopes. A chain-level value is
 * keyed by an integer ChainId, and a property-level value by a Guid PropertyId. Each carries the
 * ReceiverSettingId it belongs to and an InterfaceId. A setting value pairs a value id and name
 * with an optional detail object that holds its detail data as a string.
 */
using System.Runtime.Serialization;
using fensaren.JALVEVO.Integration.Core;

namespace fensaren.Integration.DTO.Settings
{
    [DataContract]
    public class ReceiverChainSetting
    {
        [DataMember]
        public int ChainSettingId { get; set; }

        [DataMember]
        public int ReceiverSettingId { get; set; }

        [DataMember]
        public int ChainId { get; set; }

        [DataMember]
        public string SettingValue { get; set; }

        [DataMember]
        public int InterfaceId { get; set; }
    }

    [DataContract]
    public class ReceiverPropertySetting
    {
        [DataMember]
        public int PropertySettingId { get; set; }

        [DataMember]
        public int ReceiverSettingId { get; set; }

        [DataMember]
        public System.Guid PropertyId { get; set; }

        [DataMember]
        public string SettingValue { get; set; }

        [DataMember]
        public int InterfaceId { get; set; }
    }

    [DataContract]
    public class ReceiverSettingValueDetail
    {
        [DataMember]
        public int ReceiverSettingValueId { get; set; }

        [DataMember]
        public string DetailData { get; set; }
    }

    [DataContract]
    public class ReceiverSettingValue
    {
        [DataMember]
        public int ReceiverSettingValueId { get; set; }

        [DataMember]
        public int ReceiverSettingId { get; set; }

        [DataMember]
        public int ValueId { get; set; }

        [DataMember]
        public string ValueName { get; set; }

        [DataMember]
        public ReceiverSettingValueDetail SettingValueDetail { get; set; }
    }
}
