/*
 * Status entry with chain, property, interface and type names, plus two string views of its dates
 * built with formats from Common.
 */
using System;

namespace fensaren.Integration.DTO.ImportStatus
{
    public class ImportStatusMissing
    {
        public int StatusId { get; set; }
        public Guid ChainGuid { get; set; }
        public string ChainName { get; set; }
        public Guid PropertyGuid { get; set; }
        public string PropertyName { get; set; }
        public string InterfaceCode { get; set; }
        public string InterfaceDescription { get; set; }
        public DateTime StatusDate { get; set; }
        public DateTime StatusTTL { get; set; }
        public int StatusTypeID { get; set; }
        public string TypeName { get; set; }
        public string Description { get; set; }
        public bool Ignored { get; set; }

        /// <summary>
        /// The empty setter throws away any assigned value, so the string is always derived from
        /// StatusDate using Common.YearMonthDateFormat.
        /// </summary>
        public string StatusDateString
        {
            get { return StatusDate.ToString(fensaren.Integration.DTO.Common.YearMonthDateFormat); }
            set { }
        }
        public string StatusTTLString
        {
            // Uses Common.YearMonthDateTimeFormat instead of the format used by StatusDateString,
            // and its setter likewise discards input.
            get { return StatusTTL.ToString(fensaren.Integration.DTO.Common.YearMonthDateTimeFormat); }
            set { }
        }
    }
}
