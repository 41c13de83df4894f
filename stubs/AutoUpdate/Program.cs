// Stand-in for the agent's auto-updater (fensaren.JALVEVO.Integration.AgentClientAutoupdate.exe), which is not
// part of Back end. Started with /update from the agent folder, where it is built, it reads the update.xml that
// ClientApplication wrote there and moves each file it lists (DestinationName) from Inbox into the agent folder.
namespace AutoUpdate
{
    using System;
    using System.IO;
    using System.Xml;

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1 || !args[0].Equals("/update", StringComparison.OrdinalIgnoreCase))
            {
                Console.Error.WriteLine("usage: fensaren.JALVEVO.Integration.AgentClientAutoupdate.exe /update");
                return 2;
            }

            var agentFolder = AppDomain.CurrentDomain.BaseDirectory;
            var inboxFolder = Path.Combine(agentFolder, "Inbox");
            var updateXml = new XmlDocument();
            updateXml.Load(Path.Combine(agentFolder, "update.xml"));
            foreach (XmlElement update in updateXml.SelectNodes("//update"))
            {
                var fileName = update.GetAttribute("DestinationName");
                var source = Path.Combine(inboxFolder, fileName);
                File.Copy(source, Path.Combine(agentFolder, fileName), true);
                File.Delete(source);
                Console.WriteLine("Updated {0}", fileName);
            }
            return 0;
        }
    }
}
