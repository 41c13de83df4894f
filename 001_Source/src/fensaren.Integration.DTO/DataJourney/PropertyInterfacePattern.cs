/*
 * Plain record linking a property and a chain, by string ids and names, to an interface, its
 * source pattern and two entry fields.
 */
namespace fensaren.Integration.DTO.DataJourney
{
    public class PropertyInterfacePattern
    {
        public string PropertyId { get; set; }
        public string PropertyName { get; set; }
        public string ChainId { get; set; }
        public string ChainName { get; set; }
        public string CargoBayEntry { get; set; }
        public string CargoBaySubEntry { get; set; }
        public string InterfaceName { get; set; }
        public string SourcePattern { get; set; }
    }
}
