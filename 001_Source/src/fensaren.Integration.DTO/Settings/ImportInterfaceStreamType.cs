/*
 * Describes a stream type by numeric id, name and a designer interface string.
 */
namespace fensaren.Integration.DTO.Settings
{
    public class ImportInterfaceStreamType
    {
        public int StreamTypeId { get; set; }

        public string StreamTypeName { get; set; }

        public string StreamTypeDesignerInterface { get; set; }
    }
}
