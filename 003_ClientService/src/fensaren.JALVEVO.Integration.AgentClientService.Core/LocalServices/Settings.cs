using System.IO;
using System.Xml;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.LocalServices
{
    /// <summary>
    /// Settings of the agent kept in an XML file (config.xml), each an attribute of its root element.
    /// </summary>
    public class Settings
    {
        private readonly XmlDocument m_xmlDoc;
        private readonly string m_path;

        /// <summary>
        /// Initializes a new instance of the <see cref="Settings"/> class from the file at path;
        /// a missing file is created when a setting is written.
        /// </summary>
        /// <param name="path">The path.</param>
        public Settings(string path)
        {
            m_path = path;
            m_xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // on load.
            m_xmlDoc.XmlResolver = null;
            if (File.Exists(path))
            {
                m_xmlDoc.Load(path);
            }
            else
            {
                // An empty root element is created so DocumentElement is never null in the
                // indexer.
                m_xmlDoc.LoadXml("<settings></settings>");
            }
        }

        /// <summary>
        /// Gets or sets a setting; setting one saves the file.
        /// </summary>
        /// <param name="key">name of the setting.</param>
        /// <returns>the value, or null when it is not set.</returns>
        public string this[string key]
        {
            get
            {
                // Attributes returns null for an absent name, which the getter reports as null.
                XmlAttribute attribute = m_xmlDoc.DocumentElement.Attributes[key];
                return attribute == null ? null : attribute.Value;
            }
            set
            {
                // Each assignment writes the whole document to disk, so setting several values
                // saves once per value. Save exceptions reach the caller.
                m_xmlDoc.DocumentElement.SetAttribute(key, value);
                m_xmlDoc.Save(m_path);
            }
        }
    }
}
