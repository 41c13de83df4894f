/*
 * Carries an agent configuration change as a broadcast message: the old and new AgentConfig plus a
 * Processed flag, with the message type switched to Broadcast on construction.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;

    [DataContract]
    public class AgentConfigChangedNotifyMessage : WSBaseMessage
    {
        #region Properties

        [DataMember]
        public AgentConfig OldConfig { get; set; }

        [DataMember]
        public AgentConfig NewConfig { get; set; }

        [DataMember]
        public bool Processed { get; set; }

        #endregion

        public AgentConfigChangedNotifyMessage()
            : base()
        {
            // The base constructor has already set Standard, and this line runs after it, so
            // Broadcast is the value that stays.
            this.MessageType = WSMessageType.Broadcast;
        }
    }
}
