/*
 * Request that sends a list of LoggingEventContainer entries to a log-appending service in one
 * call.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients;

    [DataContract]
    public class LoggingEventContainerMessage : WSRequestMessage 
    {
        [DataMember]
        public List<LoggingEventContainer> EventContainer { get; set; }

        #region Constructor

        public LoggingEventContainerMessage() : base() 
        {
            // The list starts empty so that code building a message can add entries at once; a
            // received message gets its list from the wire instead.
            this.EventContainer = new List<LoggingEventContainer>();
        }

        #endregion
    }
}
