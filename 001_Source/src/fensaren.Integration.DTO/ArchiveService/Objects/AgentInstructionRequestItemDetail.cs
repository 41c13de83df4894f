/*
 * One string value of an instruction request, tied to its request by RequestId and identified by
 * RequestDetailId.
 */
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    [DataContract]
    public class AgentInstructionRequestItemDetail
    {
        [DataMember]
        public int RequestId { get; set; }

        [DataMember]
        public string ValueString { get; set; }

        [DataMember]
        public int RequestDetailId { get; set; }
    }
}
