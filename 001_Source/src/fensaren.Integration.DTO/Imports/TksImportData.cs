/*
 * WCF data contract for one time-keeping entry; unlike SourceTKSValue, it has no task id and sends
 * start and end as DateTime values rather than strings.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace fensaren.Integration.DTO.Imports
{
    [DataContract]
    public class TksImportData
    {
        [DataMember]
        public string WorkerID { get; set; }
        [DataMember]
        public string WorkerFirstName { get; set; }
        [DataMember]
        public string WorkerLastName { get; set; }
        [DataMember]
        public string CategoryID { get; set; }
        [DataMember]
        public string CategoryName { get; set; }
        [DataMember]
        public string TaskName { get; set; }
        [DataMember]
        public string DepartmentID { get; set; }
        [DataMember]
        public string DepartmentName { get; set; }
        [DataMember]
        public DateTime StartDateTime { get; set; }
        [DataMember]
        public DateTime? EndDateTime { get; set; }
        [DataMember]
        public int Minutes { get; set; }
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public bool Approved { get; set; }
        /// <summary>
        /// With no Name set on DataMember, the serialized member name is the property name Acutal,
        /// so both ends must use that spelling.
        /// </summary>
        [DataMember]
        public bool Acutal { get; set; }
    }
}
