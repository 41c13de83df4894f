/*
 * Flat row joining an interface, an option set, one option and one value, all given as ids and
 * names.
 */
namespace fensaren.Integration.DTO.Imports.InterfaceOptionSet
{
    public class ImportOptionSet
    {
        public int OptionSetId { get; set; }
        public string InterfaceNameLong { get; set; }
        public string OptionSetName { get; set; }
        public int OptionId { get; set; }
        public string OptionName { get; set; }
        public int OptionValueId { get; set; }
        public string OptionValue { get; set; }
    }
}
