/*
 * Plain id and name pair for a log component.
 */
namespace fensaren.Integration.DTO.LogAlert
{
    public class LogComponent
    {
        public int ComponentId { get;set; }
        public string ComponentName { get; set; }
    }
}
