/*
 * XML root Sourcevalues, with each SourceValue written as a repeated element; the list starts out
 * empty.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace fensaren.Integration.DTO.Imports
{
    [XmlRoot("Sourcevalues")]
    public class SourceValueList
    {
        [XmlElement("SourceValue")]
        public List<SourceValue> SourceValues = new List<SourceValue>();
    }
}
