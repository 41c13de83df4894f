/*
 * Plain id and name pair for a data source type.
 */
namespace fensaren.Integration.DTO.Imports
{
    public class DataSourceType
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
