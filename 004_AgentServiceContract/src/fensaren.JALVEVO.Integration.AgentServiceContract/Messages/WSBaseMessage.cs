/*
 * Base of every message class shown here. It carries the message's identity, group, sequence, type
 * and position, plus timing, agent information and error. The constructor gives each new message a
 * fresh GUID key, marks both times as unset with DateTime.MinValue, and starts with standard,
 * full-message defaults. Reset later clears the times and the error.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients;

    [DataContract]
    [KnownType(typeof(Exception))]
    [KnownType(typeof(UnauthorizedAccessException))]
    public class WSBaseMessage
    {
        public WSBaseMessage()
        {
            // A new GUID per instance makes each code-built message's key distinct. The data
            // contract serializer does not run constructors, so a received message keeps the
            // sender's key and values.
            this.MessageKey = Guid.NewGuid().ToString();
            this.SentTime = DateTime.MinValue;
            this.ReceivedTime = DateTime.MinValue;
            this.MessageType = WSMessageType.Standard;
            this.MessagePosition = WSMessagePosition.Full;
            this.AgentInfo = new AgentInfo();
        }

        [DataMember]
        public AgentInfo AgentInfo { get; set; }

        [DataMember]
        public WSMessagePosition MessagePosition { get; set; }

        [DataMember]
        public WSError Error { get; set; }

        /// <summary>
        /// 消息唯一标识，由请求源生成。
        /// </summary>
        [DataMember]
        public string MessageKey { get; set; }

        /// <summary>
        /// 消息组标识，由请求源生成
        /// </summary>
        [DataMember]
        public string GroupKey { get; set; }

        [DataMember]
        public int MessageSequence { get; set; }

        [DataMember]
        public WSMessageType MessageType { get; set; }

        /// <summary>
        /// 收到时间
        /// </summary>
        [DataMember]
        public DateTime ReceivedTime { get; set; }

        [DataMember]
        public DateTime SentTime { get; set; }

        /// <summary>
        /// 关键成员赋零值操作
        /// </summary>
        public void Reset()
        {
            // MessageKey, GroupKey, MessageSequence, AgentInfo, MessageType and MessagePosition
            // are left untouched, so a reset message keeps its identity.
            this.SentTime = DateTime.MinValue;
            this.ReceivedTime = DateTime.MinValue;
            this.Error = null;
        }
    }
}
