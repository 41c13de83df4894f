/*
 * Serializable record of an instruction: its file group, ids, last change, send and report times,
 * last known agent session, a send-now flag, and source provider and system.
 */
using System;
using System.Runtime.Serialization;
using fensaren.Utilities;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    [DataContract]
    public class Instructions
    {
        [DataMember]
        public int FileGroup { get; set; }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public int InstructionId { get; set; }

        [DataMember]
        public DateTime LastChanged { get; set; }

        [DataMember]
        public string LastKnownAgentSession { get; set; }

        [DataMember]
        public DateTime LastSent { get; set; }

        [DataMember]
        public string OtherValue { get; set; }

        [DataMember]
        public DateTime Reported { get; set; }

        /// <summary>
        /// With no constructor, DateTime members start at DateTime.MinValue, strings at null,
        /// numbers at 0 and SendNow at false.
        /// </summary>
        [DataMember]
        public bool SendNow { get; set; }

        [DataMember]
        public int SourceProvider { get; set; }

        [DataMember]
        public string SourceSystem { get; set; }
    }
}
