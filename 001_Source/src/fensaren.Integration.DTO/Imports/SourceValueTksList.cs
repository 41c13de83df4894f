/*
 * XML root for time-keeping values, each written as a SourceValueTKS element; the list starts out
 * empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace fensaren.Integration.DTO.Imports
{
    [XmlRoot("SourceValuesTKS")]
    public class SourceValueTksList
    {
        [XmlElement("SourceValueTKS")]
        public List<SourceTKSValue> SourceValuesTKS = new List<SourceTKSValue>();
    }
}
