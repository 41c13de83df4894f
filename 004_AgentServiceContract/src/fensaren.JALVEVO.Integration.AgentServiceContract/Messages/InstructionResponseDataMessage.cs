/*
 * Carries one instruction response, typed as BaseInstructionResponse so that any of the listed
 * response types can be sent.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System.Runtime.Serialization;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients;

    /// <summary>
    /// Each concrete type placed in InstructionResponseData must appear in a KnownType attribute
    /// here, or serialization of that type fails.
    /// </summary>
    [DataContract]
    [KnownType(typeof(TreeInstructionResponse))]
    [KnownType(typeof(GetFileInstructionResponse))]
    [KnownType(typeof(PutFileInstructionResponse))]
    [KnownType(typeof(DeleteFileInstructionResponse))]
    [KnownType(typeof(CopyFileInstructionResponse))]
    [KnownType(typeof(ConfigurationInstructionResponse))]
    public class InstructionResponseDataMessage : WSResponseMessage
    {
        [DataMember]
        public BaseInstructionResponse InstructionResponseData { get; set; }
    }
}
