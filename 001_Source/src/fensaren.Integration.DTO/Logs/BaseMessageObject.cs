/*
 * Abstract base for log message payloads; each subclass supplies Message.
 */
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.Logs
{
    [DataContract]
    public abstract class BaseMessageObject
    {
        [DataMember]
        public abstract string Message { get; set; }
    }
}
