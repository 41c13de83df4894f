/*
 * Kind of auto-update; File is the only value defined besides Unknown.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services
{
    public enum AutoUpdateType
    {
        Unknown = 0,
        File = 1
    }
}
