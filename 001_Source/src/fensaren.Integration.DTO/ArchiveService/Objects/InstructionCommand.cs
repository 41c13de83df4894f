/*
 * Commands an instruction can name. Unknown is the zero default, and the other values count up
 * from there in declaration order.
 */
namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public enum InstructionCommand
    {
        Unknown,

        DeleteFile,
        TreeJalvevoSource,
        RefreshActivity,
        GetJalvevoSource,
        DumpConfig,
        NotOlderThen,
        TreeJalvevoAgent,
        GetJalvevoAgent,
        PutJalvevoAgent,
        Suspend,
        DeleteStatus,
        Restart,
        Release,
        DDCollectorInfo,
        DDCollectorRun
    }
}
