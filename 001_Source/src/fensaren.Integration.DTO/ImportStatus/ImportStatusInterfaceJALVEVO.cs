/*
 * Interface settings like those in ImportStatusInterface, keyed by hierarchy and mapping id, with
 * Active and ImportETA held as strings instead of a bool and a TimeSpan.
 */
namespace fensaren.Integration.DTO.ImportStatus
{
    public class ImportStatusInterfaceJALVEVO
    {
        public int HierarchyId { get; set; }
        public int ImportMappingId { get; set; }
        public string InterfaceCode { get; set; }
        public string InterfaceDescription { get; set; }
        public string Active { get; set; }
        public int DateScope { get; set; }
        public string ImportETA { get; set; }
        public int ImportDelayDays { get; set; }
    }
}
