/*
 * Named option set that holds its option-and-value pairs as a list.
 */
using System.Collections.Generic;

namespace fensaren.Integration.DTO.Imports.InterfaceOptionSet
{
    public class ImportOptionSetJson
    {
        public string OptionSetName { get; set; }
        public List<ImportOptionSetValue> OptionSettings { get; set; }
    }
}
