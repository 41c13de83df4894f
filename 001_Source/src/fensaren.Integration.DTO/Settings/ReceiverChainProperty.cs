/*
 * Ties a hierarchy mapping id to a database id and a hierarchy id.
 */
namespace fensaren.Integration.DTO.Settings
{
    public class ReceiverChainProperty
    {
        public string HierarchyMappingId { get; set; }

        public int DatabaseId { get; set; }

        public int HierarchyId { get; set; }
    }
}
