using System;
using System.Runtime.InteropServices;

namespace fensaren.JALVEVO.Integration.CommonLib.Helpers
{
    /// <summary>
    /// This class connects to a network share with a user and password
    /// through NetUseAdd of Netapi32.dll (Windows only).
    /// </summary>
    public class NetworkShareHelpers
    {
        /// <summary>
        /// CharSet.Auto marshals the strings as Unicode on Windows NT systems, the form NetUseAdd
        /// takes.
        /// </summary>
        [DllImport("Netapi32.dll", CharSet = CharSet.Auto)]
        private static extern int NetUseAdd(string uncServerName, uint level, ref _USE_INFO_2 buf, out uint parmError);

        private readonly string m_server;
        private readonly string m_share;
        private readonly string m_userName;
        private readonly string m_password;

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkShareHelpers"/> class.
        /// </summary>
        /// <param name="server">name of the server.</param>
        /// <param name="share">name of the share on the server.</param>
        /// <param name="userName">user to connect as.</param>
        /// <param name="password">password of the user.</param>
        public NetworkShareHelpers(string server, string share, string userName, string password)
        {
            m_server = server;
            m_share = share;
            m_userName = userName;
            m_password = password;
        }

        /// <summary>
        /// Connects to \\server\share.
        /// </summary>
        /// <returns>the result code of NetUseAdd: 0 on success.</returns>
        public int Connect()
        {
            // The password field is a pointer, so the password is copied to unmanaged memory with
            // the same Auto charset as the import. It must be freed in the finally below.
            var useInfo = new _USE_INFO_2
            {
                ui2_remote = string.Format(@"\\{0}\{1}", m_server, m_share),
                ui2_password = Marshal.StringToHGlobalAuto(m_password),
                ui2_username = m_userName
            };
            try
            {
                uint parmError;
                // A null server name adds the connection on the local computer. Level 2 tells
                // NetUseAdd that the buffer is a _USE_INFO_2.
                return NetUseAdd(null, 2, ref useInfo, out parmError);
            }
            finally
            {
                // This runs on both the return and the exception path, so the unmanaged copy of
                // the password is released either way.
                Marshal.FreeHGlobal(useInfo.ui2_password);
            }
        }
    }
}
