/*
 * Flag set of import outcomes, where 3 would mean Ok and MissingFile together.
 */
namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    [System.Flags]
    public enum AdapterFileImportStatus
    {
        Unknown = 0,
        Ok = 1,
        MissingFile = 2
    }
}
