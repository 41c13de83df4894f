/*
 * Top-level wrapper holding the option-set settings for many interfaces.
 */
using System.Collections.Generic;

namespace fensaren.Integration.DTO.Imports.InterfaceOptionSet
{
    public class InterfaceOptionSetSettingList
    {
        public List<InterfaceOptionSetSetting> InterfaceOptionSetSettings { get; set; }
    }
}
