/*
 * Name and value pair for a file system attribute, with both parts starting as empty strings.
 */
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    [DataContract]
    public class FileSystemInfoAttributeItem
    {
        #region Properties

        [DataMember]
        public string AttributeName { get; set; }

        [DataMember]
        public string AttributeValue { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Deserialized items skip this constructor, so either field can be null in that case.
        /// </summary>
        public FileSystemInfoAttributeItem()
        {
            AttributeName = string.Empty;
            AttributeValue = string.Empty;
        }
        #endregion
    }
}
