/*
 * A named change with a description and a note, keyed by the lower-case recid.
 */
namespace fensaren.Integration.DTO.Imports.InterfaceOptionSet
{
    public class OptionSetChange
    {
        public int recid { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Note { get; set; }
    }
}
