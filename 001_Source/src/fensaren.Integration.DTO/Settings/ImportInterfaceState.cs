/*
 * Pairs an interface state id with its display name.
 */
namespace fensaren.Integration.DTO.Settings
{
    public class ImportInterfaceState
    {
        public int StateId { get; set; }

        public string StateName { get; set; }
    }
}
