/*
 * SourceValue extended with worker, employment and salary data for one period. In XML, the
 * DateTime period fields are hidden and written through string properties as yyyy-MM-dd, under the
 * element names PeriodFrom and PeriodTo.
 */
using System;
using System.Xml.Serialization;

namespace fensaren.Integration.DTO.Imports
{
    public class SourceSalaryValue : SourceValue
    {
        public int WorkerId { get; set; }
        public string WorkerGuid { get; set; }
        public string WorkerFirstName { get; set; }
        public string WorkerLastName { get; set; }
        [XmlIgnore]
        public DateTime PeriodFrom { get; set; }
        [XmlIgnore]
        public DateTime? PeriodTo { get; set; }

        [XmlElement("PeriodFrom")]
        public string PeriodFromString {
            // Only the date part is written, so any time of day is lost on a round trip.
            get { return PeriodFrom.ToString("yyyy-MM-dd"); }
            set
            {
                // DateTime.Parse uses the current culture and throws on null or malformed text.
                PeriodFrom = DateTime.Parse(value);
            }
        }
        [XmlElement("PeriodTo")]
        public string PeriodToString
        {
            get { return PeriodTo.HasValue ? PeriodTo.Value.ToString("yyyy-MM-dd") : String.Empty; }
            set
            {
                // Null or empty text leaves PeriodTo unchanged, which matches the empty string
                // written when PeriodTo is null.
                if (!String.IsNullOrEmpty(value))
                {
                    PeriodTo = DateTime.Parse(value);
                }
            }
        }
        public string EmploymentType { get; set; }
        public int EmploymentTypeId { get; set; }
        public decimal Salary { get; set; }
    }
}
