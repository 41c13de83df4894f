/*
 * Pairs a user name with an allowed IP address, plus a flag that switches the pairing on or off.
 */
namespace fensaren.Integration.DTO.SFTP
{
    public class SFtpUserWhitelist
    {
        #region Public Properties
        public string UserName { get; set; }
        public string IpAddress { get; set; }
        public bool Active { get; set; }
        #endregion
    }
}
