/*
 * Base record for one imported value: hierarchy, date, decimal amount, department, account,
 * description, and an import type written as the XML attribute type. The full constructor sets
 * every field except HierarchyGuid. The empty constructor leaves all fields at their defaults and
 * is the one XmlSerializer needs to create instances.
 */
using fensaren.JALVEVO.Integration.Core;
using System;
using System.Xml.Serialization;

namespace fensaren.Integration.DTO.Imports
{
    public class SourceValue
    {
        public string HierarchyGuid { get; set; }
        public int HierarchyID { get; set; }
        public DateTime Date { get; set; }
        public decimal Value { get; set; }
        public string Department { get; set; }
        public string Account { get; set; }
        public string Description { get; set; }

        [XmlAttribute("type")]
        public CoreEnums.Import_Type ImportType { get; set; }

        public SourceValue(int hierarchyID, string account, string department, string description, DateTime date, decimal value, CoreEnums.Import_Type importType)
        {
            HierarchyID = hierarchyID;
            Date = date;
            Value = value;
            Account = account;
            Department = department;
            Description = description;
            ImportType = importType;
        }

        public SourceValue()
        {
        }
    }
}
