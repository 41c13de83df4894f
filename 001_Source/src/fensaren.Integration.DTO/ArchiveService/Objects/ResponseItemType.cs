/*
 * Kind of item a response carries, with Unknown as the zero default.
 */
namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public enum ResponseItemType
    {
        Unknown,

        FolderInfo,
        FileInfo,
        TaskSchedulerInfo,
        DDLoadRunResultInfo
    }
}
