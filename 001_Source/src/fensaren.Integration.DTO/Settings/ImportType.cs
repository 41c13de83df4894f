/*
 * Pairs an import type id with its name.
 */
namespace fensaren.Integration.DTO.Settings
{
    public class ImportType
    {
        public int TypeId { get; set; }

        public string TypeName { get; set; }
    }
}
