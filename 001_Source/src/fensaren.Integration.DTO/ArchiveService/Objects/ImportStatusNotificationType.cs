/*
 * Channel for an import status notification, with Email as the zero default.
 */
namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public enum ImportStatusNotificationType
    {
        Email,

        Phone
    }
}
