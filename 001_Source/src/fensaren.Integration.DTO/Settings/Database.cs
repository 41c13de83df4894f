/*
 * Connection details for one source database: its numeric id and GUID, credentials, web home,
 * chain name and hosting server. DatabaseVersion is nullable and stays null when unknown.
 */
using System;

namespace fensaren.Integration.DTO.Settings
{
    public class Database
    {
        public int DatabaseId { get; set; }

        public Guid DatabaseGuid { get; set; }

        public string SourceDatabase { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string WebHome { get; set; }

        public int? DatabaseVersion { get; set; }

        public string ChainName { get; set; }

        public DatabaseServer DatabaseServer { get; set; }
    }
}
