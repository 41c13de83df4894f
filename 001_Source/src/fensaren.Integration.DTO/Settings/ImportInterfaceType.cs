/*
 * Links an import type to an interface, with a validate flag and an untyped template object.
 */
namespace fensaren.Integration.DTO.Settings
{
    public class ImportInterfaceType
    {
        public int TypeId { get; set; }

        public int InterfaceId { get; set; }

        public bool Validate { get; set; }

        public string TypeName { get; set; }

        public object ImportTypeTemplate { get; set; }
    }
}
