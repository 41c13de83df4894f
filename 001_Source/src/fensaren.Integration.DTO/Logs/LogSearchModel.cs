/*
 * Carries the filters and paging inputs for a log search, covering identity, chain, property,
 * agent, receiver, interface, user and sessions, plus newest-only and import-status switches.
 */
using System;
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.Logs
{
    [DataContract]
    public class LogSearchModel
    {
        [DataMember]
        public string ObjectId { get; set; }
        [DataMember]
        public string PropertyId { get; set; }
        [DataMember]
        public string ComponentName { get; set; }
        [DataMember]
        public string LogLevel { get; set; }
        [DataMember]
        public string SessionId { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public string LogEventType { get; set; }
        /// <summary>
        /// An enum with no value supplied arrives as its zero value, not as "no filter".
        /// </summary>
        [DataMember]
        public Common.LogEventType LogEventTypeEnum { get; set; }
        [DataMember]
        public string ChainName { get; set; }
        [DataMember]
        public string PropertyName { get; set; }
        [DataMember]
        public string AgentKey { get; set; }
        /// <summary>
        /// PageSize is a plain int, so a missing value arrives as 0.
        /// </summary>
        [DataMember]
        public int PageSize { get; set; }
        /// <summary>
        /// LatestId is a string id, like ObjectId above, not MongoDB's ObjectId type.
        /// </summary>
        [DataMember]
        public string LatestId { get; set; }
        [DataMember]
        public string ReceiverName { get; set; }
        [DataMember]
        public DateTime? LogDateTime { get; set; }
        [DataMember]
        public bool JustGetNewest { get; set; }
        [DataMember]
        public string InterfaceName { get; set; }
        [DataMember]
        public string ChainId { get; set; }
        [DataMember]
        public string UserName { get; set; }
        /// <summary>
        /// SessionIds has no initializer, so it is null unless the caller sets it.
        /// </summary>
        [DataMember]
        public string[] SessionIds { get; set; }
        [DataMember]
        public bool IsImportStatus { get; set; }
    }
}
