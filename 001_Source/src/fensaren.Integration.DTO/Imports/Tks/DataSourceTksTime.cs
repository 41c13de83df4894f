/*
 * One stored time-keeping entry: department, category, worker and task ids and names, a start and
 * an optional end, minutes, an optional import id, a comment and flags.
 */
using System;

namespace fensaren.Integration.DTO.Imports.Tks
{
    public class DataSourceTksTime
    {
        public int DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public int CategoryId { get; set; }
        public string CategoryName { get; set; }
        public int WorkerId { get; set; }
        public string WorkerFirstName { get; set; }
        public string WorkerLastName { get; set; }
        public int TaskId { get; set; }
        public string TaskName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int Minutes { get; set; }
        public int? ImportId { get; set; }
        public string Comment { get; set; }
        public bool Approved { get; set; }
        public bool Actual { get; set; }

        /// <summary>
        /// The setter ignores its input, so the string always follows StartDate as yyyy-MM-dd, with
        /// the time dropped.
        /// </summary>
        public string StartDateJson
        {
            get { return StartDate.ToString("yyyy-MM-dd"); }
            set { }
        }
    }
}
