using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.Settings
{
    /// <summary>
    /// Data transfer object to hold adapter setting details
    /// </summary>
    [DataContract]
    public class AdapterSetting
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Value is kept as text whatever Type says, so any conversion happens outside this class.
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public string Type { get; set; }
    }
}
