using System;
using System.IO;
using fensaren.JALVEVO.Integration.CommonLib.Helpers;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.LocalServices
{
    /// <summary>
    /// Operations on the local file system.
    /// </summary>
    public static class FileSystemService
    {
        /// <summary>
        /// Deletes a file.
        /// </summary>
        /// <param name="filePath">path of the file.</param>
        /// <returns>true when the file existed and was deleted.</returns>
        public static bool DeleteFile(string filePath)
        {
            // Every exception, such as a locked file or no access, is logged and returned as
            // false, so false does not tell a missing file from a failed delete.
            try
            {
                if (!File.Exists(filePath))
                {
                    return false;
                }
                File.Delete(filePath);
                return true;
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException(string.Format("Cannot delete file {0}", filePath), ex);
                return false;
            }
        }

        /// <summary>
        /// Copies a file, replacing the destination.
        /// </summary>
        /// <param name="sourcePath">path of the file to copy.</param>
        /// <param name="destinationPath">path of the copy.</param>
        /// <returns>true when the file was copied.</returns>
        public static bool CopyFile(string sourcePath, string destinationPath)
        {
            try
            {
                // An existing destination is overwritten. Failures are logged and returned as
                // false.
                File.Copy(sourcePath, destinationPath, true);
                return true;
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException(string.Format("Cannot copy file {0} to {1}", sourcePath, destinationPath), ex);
                return false;
            }
        }
    }
}
