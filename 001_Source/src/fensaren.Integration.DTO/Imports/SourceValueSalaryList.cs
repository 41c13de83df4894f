/*
 * XML root for salary values, each written as a SourceValueSalary element; the list starts out
 * empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace fensaren.Integration.DTO.Imports
{
    [XmlRoot("SourceValuesSalary")]
    public class SourceValueSalaryList
    {
        [XmlElement("SourceValueSalary")]
        public List<SourceSalaryValue> SourceValuesSalary = new List<SourceSalaryValue>();
    }
}
