/*
 * Groups the named option sets, with their values, under one interface name.
 */
using System.Collections.Generic;

namespace fensaren.Integration.DTO.Imports.InterfaceOptionSet
{
    public class InterfaceOptionSetSetting
    {
        public string InterfaceName { get; set; }
        public List<ImportOptionSetJson> InterfaceOptionSetSettings { get; set; }
    }
}
