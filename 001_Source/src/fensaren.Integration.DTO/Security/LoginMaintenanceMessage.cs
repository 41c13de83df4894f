/*
 * Describes a maintenance window shown at login and the databases, servers and chains it covers.
 * Only members marked DataMember are serialized. The dates stay DateTime and are exposed to
 * serialization as round-trip strings under the names StartDate and EndDate.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fensaren.Integration.DTO.LogAlert;
using fensaren.Integration.DTO.Settings;

namespace fensaren.Integration.DTO.Security
{
    [DataContract]
    public class LoginMaintenanceMessage
    {
        /// <summary>
        /// Collections start empty so callers can add without null checks, but a later assignment
        /// can still replace them with null.
        /// </summary>
        public LoginMaintenanceMessage()
        {
            DatabaseGuids = new List<string>();
            DatabaseServerIds = new List<int>();
            Chains = new List<Chain>();
            DatabaseServers = new List<DatabaseServer>();
        }
        public int MaintenanceId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public MaintenanceType MaintenanceType { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember(Name = "StartDate")]
        public string StartDateJson { get { return StartDate.ToString("O"); } set {  } }

        [DataMember(Name = "EndDate")]
        public string EndDateJson { get { return EndDate.ToString("O"); } set { } }

        [DataMember]
        public int ShowBeforeHours { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }


        /// <summary>
        /// Uses a 24-hour format without seconds. "/" is the current culture's date separator, so
        /// the output can vary by culture.
        /// </summary>
        public string StartDateJsonEdit { get { return StartDate.ToString("yyyy/MM/dd HH:mm"); } set { } }
        public string EndDateJsonEdit { get { return EndDate.ToString("yyyy/MM/dd HH:mm"); } set { } }
        public bool Active { get; set; }

        public List<string> DatabaseGuids { get; set; }
        public List<int> DatabaseServerIds { get; set; }


        /// <summary>
        /// Read-only mirror of MaintenanceId; assignments to recid are dropped.
        /// </summary>
        public int recid { get { return MaintenanceId; } set { } }
        public IEnumerable<Chain> Chains { get; set; }
        public IEnumerable<DatabaseServer> DatabaseServers { get; set; }
    }
}
