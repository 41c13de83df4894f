using System;

namespace fensaren.JALVEVO.Integration.CommonLib.Helpers
{
    /// <summary>
    /// This class provides information on the running application.
    /// </summary>
    public class AssemblyHelpers
    {
        /// <summary>
        /// Gets the folder that holds the running executable.
        /// </summary>
        public static string ExecutableFolderPath
        {
            // This is the application base of the AppDomain, not the current working directory, so
            // it does not follow Directory.SetCurrentDirectory.
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }
    }
}
