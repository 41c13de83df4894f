/*
 * An event hook: the event name, a numeric priority and the id of the script to run.
 */
namespace fensaren.Integration.DTO.Syncplifyme
{
    public class SyncplifymeEventHandler
    {
        public string Event { get; set; }
        public int Priority { get; set; }
        public string ScriptID { get; set; }
    }
}
