/*
 * Asks the service for one block of a server file, named by file id, instruction id and path,
 * starting at DataPosition and DataBlockLength long.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Services;

    public class AgentFileDownloadRequestMessage : WSRequestMessage
    {
        [DataMember]
        public int AgentFileId { get; set; }

        [DataMember]
        public int InstructionId { get; set; }

        [DataMember]
        public string ServerFilePath { get;  set; }

        /// <summary>
        /// 0表示从起始位置读写。
        /// </summary>
        [DataMember]
        public int DataPosition { get;  set; }

        [DataMember]
        public int DataBlockLength { get;  set; }

        public AgentFileDownloadRequestMessage() : base()
        {
            // The default of 512000 (500 × 1024) applies only to objects built in code, because a
            // received message takes both values from the wire.
            this.DataBlockLength = 512000;
            this.DataPosition = 0;
        }
    }
}
