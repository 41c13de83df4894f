/*
 * Represents one log entry that is stored in MongoDB, where Id is the document key through BsonId,
 * and passed around as a data contract. MessageObject is typed as object, so the KnownType
 * attributes list the concrete payload types the serializer may meet in it.
 */
using System;
using System.Runtime.Serialization;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using fensaren.Integration.DTO.EmailService;
using fensaren.Integration.DTO.Processor;
using fensaren.Integration.DTO.SFTP;

namespace fensaren.Integration.DTO.Logs
{
    [KnownType(typeof(ImportMessageObject))]
    [KnownType(typeof(AgentServiceObject))]
    [KnownType(typeof(ProcessPackageInfo))]
    [KnownType(typeof(SFtpUser))]
    [KnownType(typeof(EmailInfo))]
    [DataContract]
    public class LogModel
    {
        [BsonId]
        [DataMember]
        public ObjectId Id { get; set; }
        [DataMember]
        public string ChainId { get; set; }
        [DataMember]
        public string ChainName { get; set; }
        [DataMember]
        public string PropertyId { get; set; }
        [DataMember]
        public string PropertyName { get; set; }
        [DataMember]
        public string ComponentName { get; set; }
        [DataMember]
        public string LogLevel { get; set; }
        [DataMember]
        public string SessionId { get; set; }
        private string _message;
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public DateTime LogDateTime { get; set; }
        [DataMember]
        public string LogEventType { get; set; }
        /// <summary>
        /// Can hold any payload. A new payload class needs its own KnownType attribute on this
        /// class, or data contract serialization of that value fails.
        /// </summary>
        [DataMember]
        public object MessageObject { get; set; }

        /// <summary>
        /// Enum form of the LogEventType string; nothing here keeps the two in step.
        /// </summary>
        [DataMember]
        public Common.LogEventType LogEventTypeEnum { get; set; }

        /// <summary>
        /// This property has no DataMember, so data contract serialization leaves it out.
        /// </summary>
        public bool Unsubscriptable { get; set; }
    }
}
