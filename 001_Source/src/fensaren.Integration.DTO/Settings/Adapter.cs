/*
 * Serializable description of an adapter: a name, a description and a list of named settings, with
 * a lookup for one setting by name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.Settings
{
    /// <summary>
    /// Data transfer object to hold adapter information
    /// </summary>
    [DataContract]
    public class Adapter
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public List<AdapterSetting> Settings { get; set; }

        /// <summary>
        /// Scans Settings in list order and returns the first entry whose Name matches exactly
        /// (ordinal, case-sensitive), or null when none match. If Settings itself is null, LINQ
        /// throws ArgumentNullException.
        /// </summary>
        public AdapterSetting GetSetting(string name)
        {
            return Settings.Where(sett => sett.Name == name).FirstOrDefault();
        }
    }
}
