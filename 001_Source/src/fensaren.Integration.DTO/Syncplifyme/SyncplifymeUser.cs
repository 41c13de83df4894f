/*
 * Describes one SFTP server user account. It covers identity, password hash and salt, public keys
 * and home folder, and the allowed protocols and authentication types. It also holds account
 * status and auto enable or disable flags, allowed IP and forwarding lists, speed limits and event
 * handlers. The arrays and the handler list default to null, not empty. Every boolean defaults to
 * false, so a new instance allows no protocol until one is set.
 */
using System.Collections.Generic;

namespace fensaren.Integration.DTO.Syncplifyme
{
    public class SyncplifymeUser
    {
        public string _id { get; set; }
        public string UserType { get; set; }
        public string Username { get; set; }
        public string RemapDomain { get; set; }
        public string Description { get; set; }
        public string PHType { get; set; }
        public string Salt { get; set; }
        public string Password { get; set; }
        public string[] PubKeys { get; set; }
        public Home Home { get; set; }
        public string[] VirtualFolders { get; set; }
        public string[] AuthTypes { get; set; }
        public bool AuthAll { get; set; }
        public bool AllowPlainFTP { get; set; }
        public bool AllowExplicitFTPS { get; set; }
        public bool AllowImplicitFTPS { get; set; }
        public bool AllowSSH { get; set; }
        public bool AllowSFTP { get; set; }
        public bool AllowForward { get; set; }
        public bool AllowWebDAV { get; set; }
        public string AccountStatus { get; set; }
        public bool AutoEnable { get; set; }
        public bool AutoDisable { get; set; }
        public string[] AllowedIPs { get; set; }
        public string[] AllowedFwd { get; set; }
        public string[] SpeedLimits { get; set; }
        public List<SyncplifymeEventHandler> EventHandlers { get; set; }
    }
}
