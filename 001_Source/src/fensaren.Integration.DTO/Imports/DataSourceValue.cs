/*
 * One imported value row with label, account, department, import, mapping and type ids, plus
 * status and ignore flags.
 */
using System;

namespace fensaren.Integration.DTO.Imports
{
    public class DataSourceValue
    {
        public int LabelId { get; set; }
        public string Department { get; set; }
        public string Account { get; set; }
        public decimal Value { get; set; }
        public string Description { get; set; }
        public int ImportId { get; set; }
        public int ImportMappingId { get; set; }
        public DateTime Date { get; set; }
        public bool Status { get; set; }
        public bool Ignore { get; set; }
        public int TypeId { get; set; }

        /// <summary>
        /// The setter ignores its input, so the string always follows Date, formatted as yyyy-MM-dd
        /// with the time dropped.
        /// </summary>
        public string DateJson
        {
            get { return Date.ToString("yyyy-MM-dd"); }
            set { }
        }
    }
}
