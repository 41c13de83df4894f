using System;
using System.Diagnostics;

namespace fensaren.JALVEVO.Integration.CommonLib.Helpers
{
    /// <summary>
    /// This class provides helpers to set options 
    /// on a windows service.
    /// </summary>
    public class Win32ServiceHelpers
    {
        /// <summary>
        /// Sets recovery options of a specific service.
        /// This method runs sc to configure the failure actions of the windows service.
        /// The failure count is reset after 1 day; when restart is set, the service
        /// is restarted 5 seconds after a failure.
        /// </summary>
        /// <param name="serviceName">Name of the windows service.</param>
        /// <param name="restart">set to true to reset/restart the service automatically.</param>
        /// <returns>true when sc set the options, false when it failed (unknown service, no rights).</returns>
        public static bool SetRecoveryOptions(string serviceName, bool restart)
        {
            using (Process process = new Process())
            {
                ProcessStartInfo startInfo = process.StartInfo;

                startInfo.FileName = "sc";
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;

                // When no restart is wanted, actions= gets an empty quoted value instead of a
                // restart action.
                string restartOption = restart ? "restart/5000" : "\"\"";

                // Quotes are stripped so the name cannot end the quoted argument early. A null
                // name becomes empty.
                string safeServiceName = (serviceName ?? string.Empty).Replace("\"", string.Empty);

                // reset= is in seconds (86400 = 1 day), while restart/5000 is in milliseconds (5
                // seconds). sc requires a space after each "=".
                startInfo.Arguments = string.Format("failure \"{0}\" reset= 86400 actions= {1}", safeServiceName, restartOption);

                process.Start();

                // ExitCode can only be read after the process has exited.
                process.WaitForExit();

                bool succeeded = process.ExitCode == 0;

                process.Close();

                return succeeded;
            }
        }
    }
}
