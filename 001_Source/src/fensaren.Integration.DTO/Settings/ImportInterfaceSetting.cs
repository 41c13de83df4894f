/*
 * Per-interface import options: source system and interface names, a complete name, a
 * full-snapshot flag, an on-demand day limit and a date scope id.
 */
namespace fensaren.Integration.DTO.Settings
{
    public class ImportInterfaceSetting
    {
        public string SourceSystemName { get; set; }
        public string InterfaceName { get; set; }
        public string InterfaceCompleteName { get; set; }
        public bool IsCompleteSnapshot { get; set; }
        public int OnDemandMaxDays { get; set; }
        public int DateScopeId { get; set; }
    }
}
