/*
 * SourceValue extended with a snapshot date. It can be built from all fields, from a snapshot date
 * alone, empty, or by copying an existing SourceValue.
 */
using fensaren.JALVEVO.Integration.Core;
using System;

namespace fensaren.Integration.DTO.Imports
{
    public class SourceOtbValue : SourceValue
    {
        public DateTime SnapthotDate { get; set; }

        public SourceOtbValue(int hierarchyID, string account, string department, string description, DateTime date, decimal value,
            CoreEnums.Import_Type importType, DateTime snapshotDate)
            : base(hierarchyID, account, department, description, date, value, importType)
        {
            SnapthotDate = snapshotDate;
        }

        public SourceOtbValue(DateTime snapshotDate)
        {
            SnapthotDate = snapshotDate;
        }

        public SourceOtbValue() { }

        /// <summary>
        /// Copies the base fields and also HierarchyGuid, which the base constructor does not set;
        /// SnapthotDate keeps its default value.
        /// </summary>
        public SourceOtbValue(SourceValue value)
            : base(value.HierarchyID, value.Account, value.Department, value.Description, value.Date, value.Value, value.ImportType)
        {
            HierarchyGuid = value.HierarchyGuid;
        }
    }
}
