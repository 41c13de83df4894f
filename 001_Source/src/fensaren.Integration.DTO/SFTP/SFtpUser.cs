/*
 * Holds the connection and account details for one SFTP user. These cover credentials, host and
 * port, an active flag and the linked property, source system and file group. It also records the
 * client's address and endpoint.
 */
using fensaren.Integration.DTO.JalvevoModels;

namespace fensaren.Integration.DTO.SFTP
{
    public class SFtpUser
    {
        #region Properties
        public string UserName { get; set; }

        public string Password { get; set; }

        public string PropertyId { get; set; }

        public int SourceSystemId { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public bool Active { get; set; }

        /// <summary>
        /// The delay is a plain whole number of seconds. Nothing here enforces a range, so zero or
        /// negative values pass through unchanged.
        /// </summary>
        public int FileDeleteDelayInSeconds { get; set; }

        public FileGroup FileGroup { get; set; }

        public string ClientAddress { get; set; }

        public string ClientEndPoint { get; set; }
        #endregion
    }
}
