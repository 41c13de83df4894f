/*
 * Connection details for one hierarchy's database: database Guid, property guid string, server
 * address, database name and login.
 */
using System;

namespace fensaren.Integration.DTO.Imports {
    public class HierarchyInformation
    {
        public Guid DatabaseGuid { get; set; }
        public string PropertyGuid { get; set; }
        public int HierarchyId { get; set; }
        public string ServerIp { get; set; }
        public string SourceDatabase { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
