/*
 * Reply to a download request: a Success flag plus the AgentRemoteFileInfo returned for the
 * requested file.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients;
    using fensaren.JALVEVO.Integration.AgentServiceContract.Services;

    [DataContract]
    public class AgentFileDownloadResponseMessage : WSResponseMessage
    {
        /// <summary>
        /// This flag is reported separately from the inherited Error and IsDone members.
        /// </summary>
        [DataMember]
        public bool Success { get; set; }

        [DataMember]
        public AgentRemoteFileInfo RemoteFileInfo { get; set; }
    }
}
