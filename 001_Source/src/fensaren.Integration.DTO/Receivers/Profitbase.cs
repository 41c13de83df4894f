/*
 * One account amount for a property, department and month, with a credit marker and a derived date
 * string.
 */
using System;

namespace fensaren.Integration.DTO.Receivers
{
    public class Profitbase
    {
        public string PropertyId { get; set; }
        public string DepartmentId { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public string AccountId { get; set; }
        public string AccountName { get; set; }
        public string AccountTypeId { get; set; }
        public decimal Amount { get; set; }
        public string Credit { get; set; }
        /// <summary>
        /// Built as the first day of Year and Month, so Month 4 gives yyyy-04-01. A Month outside 1
        /// to 12 makes the getter throw ArgumentOutOfRangeException, and the setter discards input.
        /// </summary>
        public string Date { get { return new DateTime(Year, Month, 1).ToString("yyyy-MM-dd"); } set { } }
    }
}
