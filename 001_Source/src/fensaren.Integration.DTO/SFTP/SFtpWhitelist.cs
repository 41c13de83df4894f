/*
 * A whitelist entry: an IP address identified by a numeric WhiteListId.
 */
namespace fensaren.Integration.DTO.SFTP
{
    public class SFtpWhitelist
    {
        #region Public Properties

        public int WhiteListId { get; set; }

        public string IpAddress { get; set; }

        #endregion
    }
}
