/*
 * Plain lookup row for a status type: id, name, active flag and description.
 */
namespace fensaren.Integration.DTO.ImportStatus
{
    public class ImportStatusType
    {
        public int TypeId { get; set; }
        public string TypeName { get; set; }
        public bool Active { get; set; }
        public string Description { get; set; }
    }
}
