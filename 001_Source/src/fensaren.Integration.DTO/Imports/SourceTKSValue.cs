/*
 * SourceValue extended with one time-keeping entry: worker, category, task and department, start
 * and end, minutes, a comment, and approved and actual flags. Start and end are hidden from XML
 * and written through string twins as yyyy-MM-dd, so the time of day does not survive a round
 * trip.
 */
using System;
using System.Xml.Serialization;

namespace fensaren.Integration.DTO.Imports
{
    public class SourceTKSValue : SourceValue
    {
        //  WorkerID
        public string WorkerID { get; set; }
        //  WorkerFirstName
        public string WorkerFirstName { get; set; }
        //  WorkerLastName
        public string WorkerLastName { get; set; }
        //  CategoryID
        public string CategoryID { get; set; }
        //  CategoryName
        public string CategoryName { get; set; }
        //  TaskID
        public string TaskID { get; set; }
        //  Task
        public string Task { get; set; }
        //  DepartmentID
        public string DepartmentID { get; set; }
        //  DepartmentName
        public string DepartmentName { get; set; }
        //  StartDateTime
        [XmlIgnore]
        public DateTime StartDateTime { get; set; }
        [XmlElement("StartDateTime")]
        public string StartDateTimeString
        {
            // Only the date part is written; a start at 14:30 reads back as midnight of the same
            // day, and DateTime.Parse throws on null or malformed text.
            get { return StartDateTime.ToString("yyyy-MM-dd"); }
            set
            {
                StartDateTime = DateTime.Parse(value);
            }
        }
        //  EndDateTime
        [XmlIgnore]
        public DateTime? EndDateTime { get; set; }
        [XmlElement("EndDateTime")]
        public string EndDateTimeString
        {
            get { return EndDateTime.HasValue ? EndDateTime.Value.ToString("yyyy-MM-dd") : string.Empty; }
            set
            {
                // Empty text leaves EndDateTime as it is, which mirrors the empty string written
                // when EndDateTime is null.
                if (!String.IsNullOrEmpty(value))
                {
                    EndDateTime = DateTime.Parse(value);
                }
            }
        }
        //  Minutes
        public int Minutes { get; set; }
        //  Comment
        public string Comment { get; set; }
        //  Approved
        public bool Approved { get; set; }
        //  Actual
        public bool Actual { get; set; }

        /// <summary>
        /// The worker strings start empty rather than null, while the other strings, such as
        /// CategoryID, TaskID and Comment, stay null.
        /// </summary>
        public SourceTKSValue()
            : base()
        {
            this.WorkerID = string.Empty;
            this.WorkerFirstName = string.Empty;
            this.WorkerLastName = string.Empty;
            this.Approved = false;
            this.Actual = false;
        }
    }
}
