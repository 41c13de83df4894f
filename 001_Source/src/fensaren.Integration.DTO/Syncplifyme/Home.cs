/*
 * The home folder of an SFTP server user. It records mount point, virtual item id, visibility,
 * permissions and impersonation type, user and password.
 */
namespace fensaren.Integration.DTO.Syncplifyme
{
    public class Home
    {
        public string MountPoint { get; set; }
        public string VFSItemID { get; set; }
        public bool Visible { get; set; }
        public Permissions Permissions { get; set; }
        public string ImpType { get; set; }
        public string ImpUser { get; set; }
        public string ImpPass { get; set; }
    }
}
