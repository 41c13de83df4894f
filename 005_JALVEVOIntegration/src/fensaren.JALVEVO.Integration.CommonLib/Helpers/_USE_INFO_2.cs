/*
 * Mirrors a native record field for field in declared order; sequential layout with CharSet.Auto
 * marshals its strings as Unicode on current Windows, while the password stays a raw pointer.
 */
using System;
using System.Runtime.InteropServices;
namespace fensaren.JALVEVO.Integration.CommonLib.Helpers
{
 [StructLayout(LayoutKind.Sequential,
    CharSet=CharSet.Auto)]
    internal struct _USE_INFO_2 {
        internal string ui2_local;
        internal string ui2_remote;
        internal IntPtr ui2_password;
        internal uint ui2_status;
        internal uint ui2_asg_type;
        internal uint ui2_refcount;
        internal uint ui2_usecount;
        internal string ui2_username;
        internal string ui2_domainname;
    }
}
