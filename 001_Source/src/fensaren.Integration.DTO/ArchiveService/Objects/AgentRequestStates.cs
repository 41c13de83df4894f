/*
 * Lifecycle states of an agent request, with Unknown as the zero default.
 */
namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public enum AgentRequestStates
    {
        Unknown,

        New,
        Processing,
        Finished,
        Terminated,
        TimeOut
    }
}
