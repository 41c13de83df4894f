/*
 * Settings for one interface of a chain property: an active flag, a date scope, an ETA as a
 * TimeSpan and a delay in days.
 */
using System;

namespace fensaren.Integration.DTO.ImportStatus
{
    public class ImportStatusInterface
    {
        public int Id { get; set; }
        public Guid ChainGuid { get; set; }
        public Guid PropertyGuid { get; set; }
        public string InterfaceCode { get; set; }
        public string InterfaceDescription { get; set; }
        public bool Active { get; set; }
        public int DateScope { get; set; }
        public TimeSpan ETA { get; set; }
        public int ImportDelayDays { get; set; }
    }
}
