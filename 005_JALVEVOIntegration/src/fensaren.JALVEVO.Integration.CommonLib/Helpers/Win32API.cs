/*
 * Connects the process to a network disk share with explicit credentials through the Windows
 * networking API. NetUse fills a NETRESOURCE with the share path and passes it, with the password
 * and user name, to the imported WNetAddConnection2, returning its code unchanged; 0 means success
 * and any other value is a Windows error code. The enums give the native constants for the
 * record's fields.
 */
using System.Runtime.InteropServices;

namespace fensaren.JALVEVO.Integration.CommonLib.Helpers
{
    /// <summary>
    /// This class opens a Windows API to the calling assembly. 
    /// It imports the WNetAddConnection2 function from Mpr.dll 
    /// to connect to network shares.
    /// </summary>
    public class Win32API
    {
        /// <summary>
        /// No CharSet is given, so strings marshal as ANSI and the runtime binds the ANSI entry
        /// point; NETRESOURCE is a class, so it is passed as a pointer to its fields.
        /// </summary>
        [DllImport("Mpr.dll")]
        private static extern int WNetAddConnection2(NETRESOURCE lpNetResource,  string lpPassword, string lpUsername, uint dwFlags);

        /// <summary>
        /// Connects to the network share shareName as userName.
        /// </summary>
        /// <returns>the result code of WNetAddConnection2: 0 on success.</returns>
        public static int NetUse(string shareName, string userName, string passWord)
        {
            NETRESOURCE ns = new NETRESOURCE();

            ns.dwType = ResourceType.RESOURCETYPE_DISK;
            // A null local name connects without mapping a drive letter, and a null provider lets
            // Windows choose the network provider.
            ns.lpLocalName = null;
            ns.lpRemoteName = shareName;
            ns.lpProvider = null;

            // Flags of 0 make the connection not persistent, so it is not restored at the next
            // logon.
            return WNetAddConnection2(ns, passWord, userName, 0);
        }

        #region Internal structs/enums

        /// <summary>
        /// Field order must match the native record exactly, because sequential layout passes the
        /// fields in their declared order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class NETRESOURCE
        {
            public ResourceScope dwScope;
            public ResourceType dwType;
            public ResourceDisplayType dwDisplayType;
            public ResourceUsage dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        public enum ResourceScope : int
        {

            RESOURCE_CONNECTED = 0x00000001,
            RESOURCE_GLOBALNET = 0x00000002,
            RESOURCE_REMEMBERED = 0x00000003,
            RESOURCE_RECENT = 0x00000004,
            RESOURCE_CONTEXT = 0x00000005
        }

        public enum ResourceType : int
        {    // DWORD
            RESOURCETYPE_ANY = 0x00000000,
            RESOURCETYPE_DISK = 0x00000001,
            RESOURCETYPE_PRINT = 0x00000002,
            RESOURCETYPE_RESERVED = 0x00000003,
        }

        public enum ResourceDisplayType : int
        {
            RESOURCEDISPLAYTYPE_GENERIC = 0x00000000,
            RESOURCEDISPLAYTYPE_DOMAIN = 0x00000001,
            RESOURCEDISPLAYTYPE_SERVER = 0x00000002,
            RESOURCEDISPLAYTYPE_SHARE = 0x00000003,
            RESOURCEDISPLAYTYPE_FILE = 0x00000004,
            RESOURCEDISPLAYTYPE_GROUP = 0x00000005,
            RESOURCEDISPLAYTYPE_NETWORK = 0x00000006,
            RESOURCEDISPLAYTYPE_ROOT = 0x00000007,
            RESOURCEDISPLAYTYPE_SHAREADMIN = 0x00000008,
            RESOURCEDISPLAYTYPE_DIRECTORY = 0x00000009,
            RESOURCEDISPLAYTYPE_TREE = 0x0000000a,
            RESOURCEDISPLAYTYPE_NDSCONTAINER = 0x0000000b
        }

        public enum ResourceUsage
        {
            RESOURCEUSAGE_CONNECTABLE = 0x00000001,
            RESOURCEUSAGE_CONTAINER = 0x00000002,
            RESOURCEUSAGE_NOLOCALDEVICE = 0x00000004,
            RESOURCEUSAGE_SIBLING = 0x00000008,
            RESOURCEUSAGE_ATTACHED = 0x00000010,
            RESOURCEUSAGE_ALL = (RESOURCEUSAGE_CONNECTABLE | RESOURCEUSAGE_CONTAINER | RESOURCEUSAGE_ATTACHED),
        }
        #endregion
    }
}
