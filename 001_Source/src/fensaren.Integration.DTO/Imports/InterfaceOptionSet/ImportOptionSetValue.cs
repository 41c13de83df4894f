/*
 * One option paired with one value, each given as an id and a display string.
 */
namespace fensaren.Integration.DTO.Imports.InterfaceOptionSet
{
    public class ImportOptionSetValue
    {
        public int OptionId { get; set; }
        public string OptionName { get; set; }
        public int OptionValueId { get; set; }
        public string OptionValue { get; set; }
    }
}
