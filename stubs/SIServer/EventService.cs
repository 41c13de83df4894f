// Stand-in for the integration (SI) services, which are not part of Back end: see SIServerHost.cs.
namespace SIServer
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using fensaren.Integration.SIServiceReference.EventService;

    /// <summary>
    /// Fired events: each is printed and answered with the id it is recorded under.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.Single)]
    public class EventService : IEvent
    {
        private readonly Dictionary<Guid, string> m_events = new Dictionary<Guid, string>();

        public Guid FireEvent(string client_id, int eventType, int h_id, DateTime fromDate, DateTime toDate, DateTime today, int userId)
        {
            var eventId = Guid.NewGuid();
            var description = string.Format("event {0} of client {1}, hierarchy {2}, {3:d} to {4:d} on {5:d}, user {6}",
                eventType, client_id, h_id, fromDate, toDate, today, userId);
            lock (m_events)
            {
                m_events.Add(eventId, description);
            }
            SIStore.Print("Event", eventId + ": " + description);
            return eventId;
        }

        #region Task-based operations (not answered under Mono)

        public Task<Guid> FireEventAsync(string client_id, int eventType, int h_id, DateTime fromDate, DateTime toDate, DateTime today, int userId)
        {
            return Task.FromResult(FireEvent(client_id, eventType, h_id, fromDate, toDate, today, userId));
        }

        #endregion
    }
}
