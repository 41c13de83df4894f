/*
 * One line of an instruction response, carrying a string value, its item type, its line data type
 * and named attributes that can be looked up by name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    [DataContract]
    public class AgentInstructionResponseItemDetail
    {
        [DataMember]
        public int ResponseDetailId { get; set; }

        [DataMember]
        public int ResponseId { get; set; }

        [DataMember]
        public string ValueString { get; set; }

        [DataMember]
        public ResponseItemType ResponseItemType { get; set; }

        [DataMember]
        public LineDataType LineDataType { get; set; }

        [DataMember]
        public List<AgentInstructionResponseItemDetailAttribute> Attributes { get; set; }

        /// <summary>
        /// Returns null when Attributes is null, empty or holds no match. The name match uses
        /// case-sensitive string equality, and the first of any duplicate names wins.
        /// </summary>
        public AgentInstructionResponseItemDetailAttribute GetAttributeByName(string attributeName)
        {
            if (Attributes == null || Attributes.Count == 0)
                return null;

            return Attributes.FirstOrDefault(item => item.AttributeName == attributeName);

        }
    }
}
