/*
 * XML mapping for an import type: the enum is the element text, with an optional validate
 * attribute.
 */
using System.Xml;
using System.Xml.Serialization;
using static fensaren.JALVEVO.Integration.Core.CoreEnums;

namespace fensaren.Integration.DTO.Settings.InterfaceObjects
{
    public class ImportType
    {
        public override string ToString()
        {
            return Type.ToString();
        }

        [XmlIgnore]
        public bool? Validate { get; set; }

        [XmlAttribute("validate")]
        public string ValidateString
        {
            // Null writes an empty attribute value. Reading empty text gives null, and text other
            // than true, false, 1 or 0 makes XmlConvert throw.
            get { return !Validate.HasValue ? string.Empty : XmlConvert.ToString(Validate.Value); }
            set { Validate = string.IsNullOrEmpty(value) ? (bool?)null : XmlConvert.ToBoolean(value); }
        }

        [XmlText]
        public Import_Type Type { get; set; }
    }
}
