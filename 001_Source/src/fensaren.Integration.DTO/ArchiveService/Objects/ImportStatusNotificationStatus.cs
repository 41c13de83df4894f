/*
 * Outcome of sending an import status notification, with Unknown as the zero default.
 */
namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public enum ImportStatusNotificationStatus
    {
        Unknown,

        Sent,
        SendFailed
    }
}
