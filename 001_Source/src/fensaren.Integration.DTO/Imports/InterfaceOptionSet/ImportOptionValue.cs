/*
 * One possible value of an option, with a flag saying whether it is selected.
 */
namespace fensaren.Integration.DTO.Imports.InterfaceOptionSet
{
    public class ImportOptionValue
    {
        public int OptionValueId { get; set; }
        public int OptionId { get; set; }
        public string OptionValue { get; set; }
        public bool Selected { get; set; }
    }
}
