using System;
using System.IO;

namespace fensaren.JALVEVO.Integration.CommonLib.Extension
{
    /// <summary>
    /// This extension class provides a way to check wether a file has
    /// been locked. The file must have an available stream open. 
    /// </summary>
    public static class FileInfoExtension
    {
       /// <summary>
        /// This methods checks to validate wether the file is locked
       /// or is being used and also able to show the status
       /// of the file to allow to perform functionality accordingly.
        /// Files on a UNC path are not checked; for them the method always returns false.
        /// </summary>
        /// <param name="fileInfo">file system information value.</param>
        /// <returns/>
        public static bool IsFileLocked(this FileInfo fileInfo)
        {
            FileStream stream = null;
            try
            {
                // UNC paths return before any open attempt, so files on network shares are never
                // reported as locked.
                if (fileInfo.FullName.StartsWith(@"\\"))
                {
                    return false;
                }

                // The open requests read/write access and FileShare.None, so it fails if any other
                // handle is open on the file. The finally block closes the stream, so the check
                // itself leaves no lock behind.
                stream = fileInfo.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (FileNotFoundException)
            {
                // A file or directory that is missing counts as not locked.
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                return false;
            }
            catch (IOException)
            {
                // Any other IOException, sharing violations included, is reported as locked.
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return false;
        }

        /// <summary>
        /// This method allows to check wether a file exists by refreshing
        /// the file information first; any error yields false.
        /// </summary>
        /// <param name="fileInfo">file system information value.</param>
        /// <returns></returns>
        public static bool ExistsEx(this FileInfo fileInfo)
        {
            try
            {
                //refreshing our info, which we need in any case
                fileInfo.Refresh();

                // Exists is read only after the Refresh above, so it reflects the disk at call
                // time rather than earlier cached data.
                if (fileInfo.Exists)
                {
                    return true;
                }
            }
            catch
            {
                //whatever happens, the showed exception is
                //about file access rights and the error message
                //of the exception is not that relevant, just return false
            }
            return false;
        }
    }
}
