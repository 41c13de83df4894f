using System;
using System.IO;
using System.Xml.Serialization;

namespace fensaren.JALVEVO.Integration.CommonLib.Helpers
{
    /// <summary>
    /// This class stores objects in XML files and reads them back.
    /// </summary>
    public class FileSerializeHelpers
    {
        /// <summary>
        /// Reads an object from an XML file.
        /// </summary>
        /// <typeparam name="T">type of the stored object.</typeparam>
        /// <param name="filePath">path of the file.</param>
        /// <returns>the object, or null when the file is missing or cannot be read.</returns>
        public static T DeSerializeObject<T>(string filePath) where T : class
        {
            // Every failure (missing file, no access, malformed XML, wrong root element) is logged
            // and turned into null, so callers must check for null rather than catch.
            try
            {
                using (var stream = File.OpenRead(filePath))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException(string.Format("Cannot read {0}", filePath), ex);
                return null;
            }
        }

        /// <summary>
        /// Writes an object to an XML file, replacing the file.
        /// </summary>
        /// <typeparam name="T">type of the object.</typeparam>
        /// <param name="value">object to store.</param>
        /// <param name="filePath">path of the file.</param>
        /// <returns>true when the file was written.</returns>
        public static bool SerializeObject<T>(T value, string filePath)
        {
            try
            {
                // File.Create empties an existing file first, so an exception during Serialize
                // leaves it truncated rather than in its old state.
                using (var stream = File.Create(filePath))
                {
                    new XmlSerializer(typeof(T)).Serialize(stream, value);
                }
                return true;
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException(string.Format("Cannot write {0}", filePath), ex);
                return false;
            }
        }
    }
}
