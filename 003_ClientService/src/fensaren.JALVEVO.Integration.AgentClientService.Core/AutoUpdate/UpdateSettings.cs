using System;
using System.Linq;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;
using System.Xml;
using System.IO;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.AutoUpdate
{
    public class UpdateSettings
    {
        #region Constants
        public const string UPDATE_XML_FILE_NAME = "update.xml";
        #endregion

        #region Construction

        private XmlDocument _xmlDoc;
        private XmlNode _settingsNode;
        private string _path;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateSettings"/> class.
        /// </summary>
        /// <param name="path">The path.</param>
        public UpdateSettings(string path, bool write)
        {
            this.AutoSaveFile = true;
            _path = path;
            if (write || !File.Exists(path))
            {
                File.WriteAllText(path, "<updates></updates>");
            }
            this.LoadConfig(path);
        }
        #endregion

        #region Config Properties
        /// <summary>
        /// Gets or sets a value indicating whether [auto save file].
        /// </summary>
        /// <value><c>true</c> if [auto save file]; otherwise, <c>false</c>.</value>
        public Boolean AutoSaveFile
        {
            get;
            set;
        }

        public string UpdateChannel
        {
            get
            {
                return GetAttribute(_settingsNode, "UpdateChannel", true).Value;
            }
            set
            {
                SetAttribute(_settingsNode, "UpdateChannel", value);
            }
        }
        public string[] UpdateChannels
        {
            get
            {
                if (string.IsNullOrWhiteSpace(UpdateChannel))
                {
                    return new string[] { "Default" };
                }
                else
                {
                    return UpdateChannel.Split(new char[] { ',' });
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Loads the config.
        /// </summary>
        /// <param name="path">The path.</param>
        private void LoadConfig(string path)
        {
            try
            {
                _xmlDoc = null;
                _xmlDoc = new XmlDocument();
                _xmlDoc.XmlResolver = null;
                _xmlDoc.Load(path);
                _settingsNode = _xmlDoc.SelectSingleNode("//updates");
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Gets or sets the read setting.
        /// </summary>
        /// <value>
        /// The read setting.
        /// </value>
        /// <param name="s">The s.</param>
        public AgentAutoUpdateDetail this[string s]
        {
            get
            {
                try
                {
                    XmlNode node = _settingsNode.SelectSingleNode(string.Format("//update[@UpdateDetailId='{0}']", s));
                    if (node != null)
                    {
                        return new AgentAutoUpdateDetail()
                        {
                            AdditionalInformation = GetAttribute(node, "AdditionalInformation", true).Value,
                            DestinationName = Convert.ToString(GetAttribute(node, "DestinationName", true).Value),
                            SourceName = Convert.ToString(GetAttribute(node, "SourceName", true).Value),
                            UpdateDetailId = Convert.ToInt32(GetAttribute(node, "UpdateDetailId", true).Value),
                            UpdateId = Convert.ToInt32(GetAttribute(node, "UpdateId", true).Value),
                            UpdateType = (AutoUpdateType)Convert.ToInt32(GetAttribute(node, "UpdateType", true).Value)
                        };
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception)
                {
                    return null;
                }
            }
            set
            {
                try
                {
                    XmlNode node = _settingsNode.SelectSingleNode(string.Format("//update[@UpdateDetailId='{0}']", s));
                    if (node == null)
                    {

                        node = _xmlDoc.CreateElement("update");
                        _settingsNode.AppendChild(node);
                        SetAttribute(node, "UpdateDetailId", value.UpdateDetailId.ToString());
                    }

                    SetAttribute(node, "AdditionalInformation", value.AdditionalInformation);
                    SetAttribute(node, "DestinationName", value.DestinationName);
                    SetAttribute(node, "SourceName", value.SourceName);
                    SetAttribute(node, "UpdateId", value.UpdateId.ToString());
                    SetAttribute(node, "UpdateType", Convert.ToInt32(value.UpdateType).ToString());
                    if (AutoSaveFile)
                        _xmlDoc.Save(_path);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        public void SaveFile()
        {
            _xmlDoc.Save(_path);
        }

        /// <summary>
        /// Gets the attribute.
        /// </summary>
        /// <param name="xmlNode">The XML node.</param>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        private static XmlAttribute GetAttribute(XmlNode xmlNode, string key, bool createNonExistent)
        {
            XmlAttribute attribute = xmlNode.Attributes[key];
            if (attribute == null && createNonExistent)
            {
                attribute = xmlNode.OwnerDocument.CreateAttribute(key);
                xmlNode.Attributes.Append(attribute);
            }
            return attribute;
        }

        /// <summary>
        /// Sets the attribute.
        /// </summary>
        /// <param name="xmlNode">The XML node.</param>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        private static void SetAttribute(XmlNode xmlNode, string key, string value)
        {
            XmlAttribute attribute = xmlNode.Attributes[key];
            if (attribute == null)
            {
                attribute = xmlNode.OwnerDocument.CreateAttribute(key);
                xmlNode.Attributes.Append(attribute);
            }

            attribute.Value = value;

        }
    }
}
