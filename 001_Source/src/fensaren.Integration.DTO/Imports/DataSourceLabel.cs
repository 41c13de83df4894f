/*
 * One label row: a department and account pair with a description, tied to an import mapping and
 * an integer status.
 */
namespace fensaren.Integration.DTO.Imports
{
    public class DataSourceLabel
    {
        public int Id { get; set; }
        public string Department { get; set; }
        public string Account { get; set; }
        public string Description { get; set; }
        public int ImportMappingId { get; set; }
        public int Status { get; set; }
    }
}
