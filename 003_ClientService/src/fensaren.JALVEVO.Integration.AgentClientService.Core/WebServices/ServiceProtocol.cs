using System.Collections.Generic;
using System.Linq;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.WebServices
{
    public class ServiceProtocol
    {
        public EnumServiceProtocol ProtocolName { get; set; }
        public string WsEndpointName { get; set; }
        public bool BPassiveConnection { get; set; }

        /// <summary>
        /// Defaults use the first entry's protocol but have an empty endpoint name.
        /// </summary>
        public ServiceProtocol()
        {
            ProtocolName = EnumServiceProtocol.netTcpBinding;
            WsEndpointName = string.Empty;
            BPassiveConnection = false;
        }
    }

    public static class ServiceProtocols
    {
        private static List<ServiceProtocol> AvailableProtocols { get; set; }

        static ServiceProtocols()
        {
            // Insertion order sets the rotation used by GetNextProtocol, and the first entry is
            // the fallback for unknown protocols.
            AvailableProtocols = new List<ServiceProtocol>();
            AvailableProtocols.Add(new ServiceProtocol { ProtocolName = EnumServiceProtocol.netTcpBinding, WsEndpointName = "WCFClientService", BPassiveConnection = false });
            AvailableProtocols.Add(new ServiceProtocol { ProtocolName = EnumServiceProtocol.basicHttpBinding, WsEndpointName = "HTTPWCFClientService", BPassiveConnection = true });
        }
        /// <summary>
        /// Returns null when no entry has the requested protocol.
        /// </summary>
        public static ServiceProtocol GetProtocol(EnumServiceProtocol protocol)
        {
            // No protocol is defined
            if (AvailableProtocols.Count == 0)
                return null;

            // Return the associated protocol
            return AvailableProtocols.FirstOrDefault(p => p.ProtocolName == protocol);
        }
        /// <summary>
        /// Cycles through the list in insertion order and wraps at the end: netTcpBinding gives
        /// basicHttpBinding, and basicHttpBinding gives netTcpBinding. A protocol that is not in
        /// the list yields the first entry.
        /// </summary>
        public static ServiceProtocol GetNextProtocol(EnumServiceProtocol protocol)
        {
            // No protocol is defined
            if (AvailableProtocols.Count == 0)
                return null;

            // If there's no protocol found return the first one
            if (AvailableProtocols.FirstOrDefault(p => p.ProtocolName == protocol) == null)
                return AvailableProtocols[0];

            // Get the next available protocol
            var index = AvailableProtocols.FindIndex(p => p.ProtocolName == protocol);

            // The index doesn't exist, return the first 
            if (index < 0)
                return AvailableProtocols[0];

            // The last one was found, return the first one
            if (index == AvailableProtocols.Count - 1)
                return AvailableProtocols[0];

            // Return the next available protocol
            return AvailableProtocols[index + 1];
        }
    }
}
