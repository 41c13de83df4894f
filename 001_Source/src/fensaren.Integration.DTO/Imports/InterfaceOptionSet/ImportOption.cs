/*
 * One option with its list of possible values; each value carries a Selected flag.
 */
using System.Collections.Generic;

namespace fensaren.Integration.DTO.Imports.InterfaceOptionSet
{
    public class ImportOption
    {
        public int OptionId { get; set; }
        public string OptionName { get; set; }
        public List<ImportOptionValue> ImportOptionValues { get; set; }
    }
}
