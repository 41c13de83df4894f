using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using AgentServer;
using fensaren.JALVEVO.Integration.AgentClientService.Core.WebServices;
using fensaren.JALVEVO.Integration.AgentClientService.Core;
using log4net.Appender;
using log4net.Config;

namespace Backend.Tests
{
    /// <summary>
    /// Hosts the agent server stand-in once for the test run on a free loopback port and points the endpoints
    /// of this assembly's configuration at it (before any WCF client reads them); keeps the log in memory
    /// and puts the Windows program stand-ins of stubs/bin on PATH.
    /// </summary>
    internal static class TestServers
    {
        public const string AgentKey = "test-agent";

        /// <summary>
        /// Field initializers run in this order before the static constructor body, so the
        /// repository folder and the agent server folder exist before the constructor uses them.
        /// </summary>
        public static readonly string RepositoryFolder = FindRepositoryFolder();
        public static readonly MemoryAppender Log = new MemoryAppender();
        public static readonly string AgentServerFolder = NewFolder("agentserver");

        static TestServers()
        {
            // the stand-ins answer in this process: enough pool threads for both ends of each call
            ThreadPool.SetMinThreads(64, 64);
            var agentServerPort = FreePort();
            // Every endpoint but WCFClientService shares the agent server's port; WCFClientService
            // gets a port of its own.
            SetEndpointPorts(name => name == "WCFClientService" ? FreePort() : agentServerPort);
            AgentServerService.Open(AgentServerFolder, agentServerPort);
            WarmUp(() => new WcfLogAppenderProxy("HTTPWCFLogAppenderService").SayHello("tests"));

            // Attached only after the warm-up, so the warm-up call's messages are not in Log.
            BasicConfigurator.Configure(Log);
            ApplicationConfig.AgentKey = AgentKey;
            Environment.SetEnvironmentVariable("PATH",
                Path.Combine(RepositoryFolder, "stubs", "bin") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        public static string NewFolder(string name)
        {
            // The GUID keeps each call's folder apart, even for the same name.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "backend-tests", name + "-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// Makes the first call to a stand-in hosted here: under Mono it can take seconds and fail once.
        /// </summary>
        public static void WarmUp(Action call)
        {
            // At most three attempts: the third failure, or any other exception type, reaches the
            // caller.
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    call();
                    return;
                }
                catch (CommunicationException) when (attempt < 3)
                {
                }
                catch (IOException) when (attempt < 3)
                {
                }
            }
        }

        public static bool Logged(string text)
        {
            return Log.GetEvents().Any(e => e.RenderedMessage.Contains(text));
        }

        public static void WaitFor(Func<bool> condition, int seconds, string what)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    // Takes the last 40 events, oldest first.
                    throw new TimeoutException("Waited in vain for " + what + ". Log:" + Environment.NewLine + string.Join(Environment.NewLine,
                        Log.GetEvents().Reverse().Take(40).Reverse().Select(e => e.RenderedMessage + " " + e.GetExceptionString())));
                }
                // After the deadline passes, the condition is checked once more after this sleep
                // before the timeout is thrown.
                Thread.Sleep(250);
            }
        }

        private static void SetEndpointPorts(Func<string, int> portOfEndpoint)
        {
            var configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            var config = XDocument.Load(configFile);
            foreach (var endpoint in config.Descendants("endpoint"))
            {
                // An endpoint without a name passes null to the port function, which then gives
                // the agent server port.
                var address = new UriBuilder((string)endpoint.Attribute("address")) { Port = portOfEndpoint((string)endpoint.Attribute("name")) };
                endpoint.SetAttributeValue("address", address.Uri.ToString());
            }
            config.Save(configFile);

            // Mono reads the configuration file once, at the first use of any section: read it again
            var configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            configSystem.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(configSystem, null);
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string FindRepositoryFolder()
        {
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Requires Backend.sln in the base directory or one of its ancestors.
            while (!File.Exists(Path.Combine(folder.FullName, "Backend.sln")))
            {
                folder = folder.Parent;
            }
            return folder.FullName;
        }
    }
}
