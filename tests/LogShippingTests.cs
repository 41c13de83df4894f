using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using fensaren.JALVEVO.Integration.CommonLib.Helpers;
using log4net;
using log4net.Config;
using log4net.Repository;
using Xunit;

namespace Backend.Tests
{
    public class LogShippingTests
    {
        // the log4net configuration of the agent's App.config, in a repository of its own
        private static readonly ILoggerRepository AgentRepository = ConfigureAgentRepository();

        [Fact]
        public void EventAtFlushLevelReachesTheServersLogServiceAtOnce()
        {
            var text = "shipped " + Guid.NewGuid();

            // Warn is at flush level, so this single event must be shipped without any others
            // following it.
            AgentLogging("Shipping").Log(JALVEVOLogging.MessageType.Warn, text);

            TestServers.WaitFor(() => ServerLog().Contains("WARN Shipping - " + text), 30, "the shipped event");
        }

        [Fact]
        public void EventsBelowFlushLevelWaitForTheQueueToFill()
        {
            var logging = AgentLogging("Queued");
            var text = "queued " + Guid.NewGuid();

            // Twenty Info events stay queued. Two seconds later none has reached the server, and
            // the twenty-first ships them all, the first included.
            for (int i = 0; i < 20; i++)
            {
                logging.Log(text + " " + i);
            }
            Thread.Sleep(2000);
            Assert.DoesNotContain(text, ServerLog());

            logging.Log(text + " 20");
            TestServers.WaitFor(() => ServerLog().Contains(text + " 20"), 30, "the queued events");
            Assert.Contains("INFO Queued - " + text + " 0", ServerLog());
        }

        [Fact]
        public void EventsLoggedWhileFlushesRunAreAllShipped()
        {
            var logging = AgentLogging("Busy");
            var text = "busy " + Guid.NewGuid();

            // Events keep arriving while earlier flushes run, and none may be lost. The trailing
            // dot keeps " 1" from matching inside " 10".
            Parallel.For(0, 100, i => logging.Log(JALVEVOLogging.MessageType.Warn, text + " " + i + "."));

            TestServers.WaitFor(() => Enumerable.Range(0, 100).All(i => ServerLog().Contains(text + " " + i + ".")), 60, "every event");
        }

        private static JALVEVOLogging AgentLogging(string name)
        {
            return new JALVEVOLogging(LogManager.GetLogger(AgentRepository.Name, name));
        }

        private static string ServerLog()
        {
            var path = Path.Combine(TestServers.AgentServerFolder, "logs", TestServers.AgentKey + ".log");
            // A log file not yet written reads as empty, so the waits keep polling instead of
            // throwing.
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        private static ILoggerRepository ConfigureAgentRepository()
        {
            var appConfig = XDocument.Load(Path.Combine(TestServers.RepositoryFolder, "003_ClientService", "App.config"));
            var repository = LogManager.CreateRepository("agent-app-config");
            // XmlConfigurator takes an XmlElement, hence the conversion from XElement.
            XmlConfigurator.Configure(repository, ToXmlElement(appConfig.Root.Element("log4net")));
            return repository;
        }

        private static System.Xml.XmlElement ToXmlElement(XElement element)
        {
            var document = new System.Xml.XmlDocument();
            document.LoadXml(element.ToString());
            return document.DocumentElement;
        }
    }
}
