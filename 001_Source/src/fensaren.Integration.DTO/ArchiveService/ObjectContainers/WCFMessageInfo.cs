/*
 * Message envelope shared by all the requests and responses shown, giving each message a unique
 * key, a session key, a creation time and sent and received times. Constructors fill the keys with
 * new GUID strings when none is given, and the key getter regenerates one if it is ever empty.
 * Sent and received times use DateTime.MinValue to mean not yet, which the IsSent and IsReceived
 * flags test.
 */
namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    #region Using Directives

    using System;
    using System.Runtime.Serialization;

    #endregion

    [DataContract]
    public class WCFMessageInfo
    {
        #region Constructors and Destructors

        public WCFMessageInfo()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// A null or empty sessionKey gets a new GUID, so SessionKey is never empty right after
        /// construction.
        /// </summary>
        public WCFMessageInfo(string sessionKey)
        {
            this.InitSession(sessionKey);
            this.MessageKey = Guid.NewGuid().ToString();
            this.CreateTime = DateTime.Now;
            this.SentTime = DateTime.MinValue;
            this.ReceivedTime = DateTime.MinValue;
        }

        #endregion

        #region Public Properties

        [DataMember]
        public string MessageKey
        {
            get
            {
                // Covers deserialization, which skips constructors, and callers who set the key to
                // null or empty.
                if (string.IsNullOrEmpty(this.m_messageKey))
                {
                    this.m_messageKey = Guid.NewGuid().ToString();
                }

                return this.m_messageKey;
            }

            set
            {
                this.m_messageKey = value;
            }
        }

        public int TimeOut { get; set; }

        [DataMember]
        public string SessionKey { get; set; }

        [DataMember]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Not a DataMember, so a deserialized copy holds DateTime.MinValue and reports IsSent as
        /// false.
        /// </summary>
        public DateTime SentTime { get; set; }

        [DataMember]
        public DateTime ReceivedTime { get; set; }

        public bool IsSessionInitialized
        {
            get
            {
                return !string.IsNullOrEmpty(this.SessionKey);
            }
        }

        public bool IsSent
        {
            get
            {
                return this.SentTime != DateTime.MinValue;
            }
        }

        public bool IsReceived
        {
            get
            {
                return this.ReceivedTime != DateTime.MinValue;
            }
        }

        #endregion

        #region Private Methods

        private string CreateSession()
        {
            return Guid.NewGuid().ToString();
        }

        #endregion

        #region Member Variables

        private string m_messageKey;

        #endregion

        #region Protected Methods

        protected void InitSession(string sessionKey)
        {
            if (string.IsNullOrEmpty(sessionKey))
            {
                sessionKey = this.CreateSession();
            }

            this.SessionKey = sessionKey;
        }

        #endregion

        /// <summary>
        /// Fills SessionKey only if it was cleared, for example through its public setter. An
        /// existing key is kept.
        /// </summary>
        public void InitSession()
        {
            if (string.IsNullOrEmpty(this.SessionKey))
            {
                this.InitSession(this.CreateSession());
            }
        }

        protected void Sent()
        {
            this.SentTime = DateTime.Now;
        }

        protected void Received()
        {
            this.ReceivedTime = DateTime.Now;
        }
    }
}
