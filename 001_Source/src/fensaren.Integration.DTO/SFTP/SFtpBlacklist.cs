/*
 * Holds one blocked IP address together with the moment the entry was created.
 */
using System;

namespace fensaren.Integration.DTO.SFTP
{
    public class SFtpBlacklist
    {
        #region Public Properties

        public string IpAddress { get; set; }

        public DateTime CreatedDate { get; set; }

        #endregion
    }
}
