/*
 * Marks whether a type id is active for one import mapping.
 */
namespace fensaren.Integration.DTO.Imports
{
    public class DataSourceImportMappingType
    {
        public int ImportMappingId { get; set; }
        public int TypeId { get; set; }
        public bool Active { get; set; }
    }
}
