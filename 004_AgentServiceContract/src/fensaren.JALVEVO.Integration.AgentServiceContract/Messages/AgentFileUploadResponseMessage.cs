/*
 * Reply to an upload with a single Success flag, beside the Error and IsDone fields inherited from
 * WSResponseMessage.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Services;

    [DataContract]
    public class AgentFileUploadResponseMessage : WSResponseMessage
    {
        [DataMember]
        public bool Success { get;  set; }
    }
}
