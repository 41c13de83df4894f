/*
 * One override value for an interface, identified by its own override id.
 */
namespace fensaren.Integration.DTO.Settings
{
    public class ImportOverrideData
    {
        public int OverrideInterfaceId { get; set; }

        public string OverrideInterfaceValue { get; set; }

        public int InterfaceId { get; set; }
    }
}
