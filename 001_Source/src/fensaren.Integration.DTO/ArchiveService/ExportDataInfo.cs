/*
 * WCF data contract describing one export file: its names, extension and prefix, a description, a
 * date range held as strings, and an interface id.
 */
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.ArchiveService
{
    [DataContract]
    public class ExportDataInfo
    {
        [DataMember]
        public string FileName { get; set; }
        [DataMember]
        public string FullName { get; set; }
        [DataMember]
        public string ExportName { get; set; }
        [DataMember]
        public string FileExtension { get; set; }
        [DataMember]
        public string FileNamePrefix { get; set; }
        [DataMember]
        public string ExportDescription { get; set; }
        [DataMember]
        public string DateFrom { get; set; }
        [DataMember]
        public string DateTo { get; set; }
        /// <summary>
        /// This is only a flag; nothing in this class stops DateFrom or DateTo from being changed.
        /// </summary>
        [DataMember]
        public bool DateReadOnly { get; set; }
        [DataMember]
        public string InterfaceId { get; set; }
    }
}
