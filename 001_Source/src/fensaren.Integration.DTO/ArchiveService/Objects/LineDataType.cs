/*
 * Kinds of data line, from instruction block markers to file and folder entries, with Unknown as
 * zero.
 */
namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public enum LineDataType
    {
        Unknown,

        StartInstructionBlock,
        RemoteDownloadFileInfoLine,
        FinishIntructionBlock,
        Dir,
        File,
        Folder
    }
}
