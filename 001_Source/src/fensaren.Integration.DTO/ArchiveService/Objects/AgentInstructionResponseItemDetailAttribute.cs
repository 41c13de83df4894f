/*
 * Named string attribute attached to a response detail line through ResponseDetailId.
 */
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{

    [DataContract]
    public class AgentInstructionResponseItemDetailAttribute
    {
        [DataMember]
        public int ResponseDetailAttributeId { get; set; }

        [DataMember]
        public int ResponseDetailId { get; set; }

        [DataMember]
        public string AttributeName { get; set; }

        [DataMember]
        public string AttributeValue { get; set; }

        /// <summary>
        /// Ids start at 0 and strings at empty rather than null when built in code; deserialized
        /// items skip this constructor.
        /// </summary>
        public AgentInstructionResponseItemDetailAttribute()
        {
            ResponseDetailAttributeId = 0;
            ResponseDetailId = 0;
            AttributeName = string.Empty;
            AttributeValue = string.Empty;
        }
    }
}
