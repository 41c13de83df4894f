/*
 * Plain record of one status entry for an interface, with status, snapshot and StatusTTL times and
 * an integer status type.
 */
using System;

namespace fensaren.Integration.DTO.ImportStatus
{
    public class ImportStatus
    {
        public int StatusID { get; set; }
        public int InterfaceId { get; set; }
        public DateTime StatusDate { get; set; }
        public DateTime SnapshotDate { get; set; }
        public DateTime StatusTTL { get; set; }
        public int StatusTypeID { get; set; }
    }
}
