/*
 * Scope a setting applies to, with All as the zero default.
 */
namespace fensaren.Integration.DTO.Settings
{
    public enum SettingLevelEnum
    {
        All,
        Chain,
        Property
    }
}
