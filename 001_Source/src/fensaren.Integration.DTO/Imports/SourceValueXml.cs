/*
 * Flat XML shape of a source value, with the import type kept as a plain string attribute instead
 * of an enum.
 */
using System;
using System.Xml.Serialization;

namespace fensaren.Integration.DTO.Imports
{
    public class SourceValueXml
    {
        /// <summary>
        /// Typed as int here, while SourceValue holds HierarchyGuid as a string.
        /// </summary>
        public int HierarchyGuid { get; set; }
        public int HierarchyID { get; set; }
        public DateTime Date { get; set; }
        public decimal Value { get; set; }
        public string Department { get; set; }
        public string Account { get; set; }
        public string Description { get; set; }
        [XmlAttribute("type")]
        public string ImportType { get; set; }
    }
}
