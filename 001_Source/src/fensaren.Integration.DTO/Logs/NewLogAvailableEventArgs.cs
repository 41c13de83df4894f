/*
 * Event data that names the session and hierarchy of a newly available log.
 */
using System;

namespace fensaren.Integration.DTO.Logs
{
    public class NewLogAvailableEventArgs : EventArgs
    {
        public string SessionId { get; set; }
        public string HierarchyId { get; set; }
    }
}
