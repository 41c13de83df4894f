/*
 * Auto-update reply whose one added member, AutoUpdate, carries the AgentAutoUpdate data back to
 * the agent.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System.Runtime.Serialization;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;

    [DataContract]
    public class AgentGetAutoUpdateResponseMessage : WSResponseMessage
    {
        [DataMember]
        public AgentAutoUpdate AutoUpdate { get; set; }
    }
}
