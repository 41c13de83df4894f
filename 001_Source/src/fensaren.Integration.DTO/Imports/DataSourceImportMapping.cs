/*
 * Links a mapping id to a property hierarchy id and an interface code.
 */
namespace fensaren.Integration.DTO.Imports
{
    public class DataSourceImportMapping
    {
        public int Id { get; set; }
        public int PropertyHId { get; set; }
        public string InterfaceCode { get; set; }
    }
}
