/*
 * Identifies a database server by numeric id, name and IP address.
 */
namespace fensaren.Integration.DTO.Settings
{
    public class DatabaseServer
    {
        public int DatabaseServerId { get; set; }

        public string DbServerName { get; set; }

        public string DbServerIp { get; set; }
    }
}
