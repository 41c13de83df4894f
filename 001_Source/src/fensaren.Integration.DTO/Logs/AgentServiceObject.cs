/*
 * A log payload from an agent service: agent key, file id and message.
 */
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.Logs
{
    [DataContract]
    public class AgentServiceObject : BaseMessageObject
    {
        [DataMember]
        public string AgentKey { get; set; }

        [DataMember]
        public bool IsAgentServiceObject { get; set; }

        [DataMember]
        public string FileId { get; set; }

        /// <summary>
        /// The constructor sets the marker to true. DataContractSerializer does not run
        /// constructors, so a deserialized instance takes the flag from the data.
        /// </summary>
        public AgentServiceObject()
        {
            IsAgentServiceObject = true;
        }

        public override string Message { get; set; }
    }
}
