/*
 * Plain record of an agent's last report for a property in a chain, with the property guid as a
 * string and a database Guid.
 */
using System;

namespace fensaren.Integration.DTO.DataJourney
{
    public class AgentInfo
    {
        public int LastReportedHours { get; set; }
        public DateTime Reported { get; set; }
        public string AgentName { get; set; }
        public string PropertyName { get; set; }
        public string PropertyGuid { get; set; }
        public string ChainName { get; set; }
        public Guid DatabaseGuid { get; set; }
    }
}
