using System;
using System.Collections.Generic;
using System.ServiceModel;
using fensaren.JALVEVO.Integration.AgentClientService.Core;
using fensaren.JALVEVO.Integration.AgentClientService.Core.WebServices;
using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients;
using log4net.Core;

namespace log4net.Appender
{
    /// <summary>
    /// Appends log events to the configured service endpoint using WCF web service.
    /// </summary>
    public class WcfLogAppender : AppenderSkeleton
    {
        /// <summary>
        /// The queue is also the lock object for enqueueing and draining.
        /// </summary>
        private Queue<LoggingEvent> eventQueue;
        private WcfLogAppenderProxy proxyInstance;
        private readonly object flushLock = new object();

        /// <summary>
        /// Gets or sets logging level on which the Appender will flush the logging events.
        /// </summary>
        public Level FlushLevel { get; set; }
        public string Password { get; set; }
        public int QueueSize { get; set; }
        public SecurityMode SecurityMode { get; set; }
        public string ServiceEndPointName { get; set; }
        public bool UseDefaultWebProxy { get; set; }
        public string Username { get; set; }

        /// <summary>
        /// Gets cached or creates new proxy instance for the service. Implements logic to
        /// create and destroy proxy instance based on its current health state.
        /// </summary>
        public WcfLogAppenderProxy ProxyInstance
        {
            get
            {
                this.Username = "";
                this.Password = "";

                // A faulted channel cannot be reused. It is aborted and dropped, so the next proxy
                // is built from the next endpoint name.
                if (this.proxyInstance != null && 
                    this.proxyInstance.State == System.ServiceModel.CommunicationState.Faulted)
                {
                    this.proxyInstance.Abort();
                    this.proxyInstance.Close();
                    this.proxyInstance = null;
                }
                if (this.proxyInstance == null)
                {
                    this.proxyInstance = CreateProxyInstance();
                    return this.proxyInstance;
                }
                else
                {
                    return this.proxyInstance;
                }
                
            }
        }

        /// <summary>
        /// Initializes Event Queue.
        /// </summary>
        public override void ActivateOptions()
        {
            base.ActivateOptions();
            // Sized QueueSize + 1 because a flush starts only once the count passes QueueSize.
            this.eventQueue = new Queue<LoggingEvent>(this.QueueSize + 1);
        }

        /// <summary>
        /// Appends new log event to the queue and flushes it if it is full or the 
        /// event minimum logging level is greater than the FlushLevel configured for 
        /// the appender.
        /// </summary>
        /// <param name="loggingEvent">Logging Event passed by the logger</param>
        protected override void Append(LoggingEvent loggingEvent)
        {
            lock (this.eventQueue)
            {
                this.eventQueue.Enqueue(loggingEvent);
            }
            // FlushLevel must be configured because it is read for every event. With QueueSize 10,
            // the 11th queued event starts a flush. So does any event at or above FlushLevel. The
            // count is read outside the lock, and the flush runs on a pool thread, so more events
            // may arrive before it drains the queue.
            if (this.eventQueue.Count > this.QueueSize
                || loggingEvent.Level.Value >= this.FlushLevel.Value)
            {
                //flush async to allow task it is created as task
                new Action(FlushQueue).BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// Flushes synchronously, so events still queued are sent before the appender closes.
        /// </summary>
        protected override void OnClose()
        {
            this.FlushQueue();
            base.OnClose();
        }

        /// <summary>
        /// Creates new instance of the web service proxy
        /// </summary>
        /// <returns>New proxy instance</returns>
        private WcfLogAppenderProxy CreateProxyInstance()
        {
            // The first proxy uses ServiceEndPointName. Later ones rotate through EndpointNames,
            // wrapping after the last entry and starting at the first when the current name is not
            // listed. With the single entry, every later proxy uses "HTTPWCFLogAppenderService".
            if (string.IsNullOrEmpty(currentEndpointName))
            {
                currentEndpointName = ServiceEndPointName;
            }
            else
            {
                int index = EndpointNames.IndexOf(currentEndpointName);
                if (index < 0)
                {
                    index = 0;
                }
                else if (index == (EndpointNames.Count - 1))
                {
                    index = 0;
                }
                else
                {
                    index += 1;
                }
                currentEndpointName = EndpointNames[index];
            }

            WcfLogAppenderProxy wcfLogAppenderProxy = new WcfLogAppenderProxy(currentEndpointName);
            // AgentKey is both user name and password. Main sets it from the AgentKey app setting
            // before logging to this appender starts.
            wcfLogAppenderProxy.ClientCredentials.UserName.UserName = ApplicationConfig.AgentKey;
            wcfLogAppenderProxy.ClientCredentials.UserName.Password = ApplicationConfig.AgentKey;

            return wcfLogAppenderProxy;
        }

        private List<string> EndpointNames = new List<string>(new string[] { "HTTPWCFLogAppenderService" });
        private string currentEndpointName = "";
        /// <summary>
        /// Flushes the events from the queue by sending it to the Web Service instance.
        /// </summary>
        private void FlushQueue()
        {
            // one flush at a time: the flushes share the proxy
            lock (this.flushLock)
            {
                try
                {
                    LoggingEventContainerMessage request = new LoggingEventContainerMessage();
                    IList<LoggingEvent> logEvents;
                    lock (this.eventQueue)
                    {
                        // The snapshot and the clear happen under one lock, so events appended
                        // during the send go to the next flush and none is sent twice. Events of a
                        // flush that fails are not re-queued.
                        logEvents = this.eventQueue.ToArray();
                        this.eventQueue.Clear();
                    }
                    for (int index = 0; index < logEvents.Count; index++)
                    {
                        // Null entries are skipped.
                        if (logEvents[index] != null)
                        {
                            LoggingEventContainer eventContainer = new LoggingEventContainer()
                            {
                                Domain = logEvents[index].Domain,
                                Exception = logEvents[index].GetExceptionString(),
                                Identity = logEvents[index].Identity,
                                LoggerName = logEvents[index].LoggerName,
                                LogLevel = logEvents[index].Level.Name,
                                Message = logEvents[index].RenderedMessage,
                                ThreadName = logEvents[index].ThreadName,
                                Timestamp = logEvents[index].TimeStamp
                            };
                            request.EventContainer.Add(eventContainer);
                        }
                    }

                    //identify client based on the Agent's ClientKey
                    request.AgentInfo.AgentKey = ApplicationConfig.AgentKey;

                    // The getter builds a proxy when none exists, which is always the case here
                    // after a previous flush.
                    if ((this.ProxyInstance != null) &&
                        this.ProxyInstance.State != System.ServiceModel.CommunicationState.Faulted)
                    {
                        this.ProxyInstance.Append(request);
                    }
                }
                catch (ObjectDisposedException)
                {
                    // A disposed proxy is dropped so the next access builds a new one.
                    this.proxyInstance = null;
                }
                catch (Exception)
                {
                    // At this point, there's not really anything we can do apart from
                    // eat the exception and hope that something else in the app is logging it.
                    // DO NOT attempt to log this exception.
                    // Do nothing.
                }
                finally
                {
                    // The proxy is discarded after every flush, so each flush opens a new channel
                    // and advances the endpoint rotation.
                    if (this.proxyInstance != null)
                    {
                        this.proxyInstance.Abort();
                        this.proxyInstance.Close();
                        proxyInstance = null;
                    }
                }
            }
        }
    }
}
