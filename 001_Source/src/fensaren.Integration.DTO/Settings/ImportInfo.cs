/*
 * Pairs an interface name with the name of a receiver.
 */
namespace fensaren.Integration.DTO.Settings
{
    public class ImportInfo 
    {
        public string InterfaceName { get; set; }
        public string ReceiverName { get;set; }
    }
}
