/*
 * Parameters for one import event: client, event type and hierarchy, a from-to date range, the
 * current date, and the user and import ids.
 */
using System;

namespace fensaren.Integration.DTO.Imports
{
    public class ImportEventFire
    {
        public string ClientId { get; set; }
        public int EventType { get; set; }
        public int HierarchyId { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public DateTime Today { get; set; }
        public int UserId { get; set; }
        public int ImportId { get; set; }
    }
}
