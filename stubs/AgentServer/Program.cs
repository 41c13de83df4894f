// Stand-in for the agent server: see AgentServerService.cs.
namespace AgentServer
{
    using System;
    using System.Threading;

    public static class Program
    {
        /// <summary>
        /// AgentServer.exe folder [port]: serves the agents from folder on 127.0.0.1:port (8731 by default)
        /// until Ctrl+C or the end of standard input.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: AgentServer.exe folder [port]");
                return 2;
            }
            var port = args.Length > 1 ? int.Parse(args[1]) : 8731;
            var hosts = AgentServerService.Open(args[0], port);
            Console.WriteLine("Agent server stand-in on http://127.0.0.1:{0}/AgentServer/ serving {1}", port, args[0]);

            var stopRequested = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stopRequested.Set();
            };
            new Thread(() =>
            {
                while (Console.In.ReadLine() != null)
                {
                }
                stopRequested.Set();
            }) { IsBackground = true }.Start();

            stopRequested.WaitOne();
            foreach (var host in hosts)
            {
                host.Close();
            }
            return 0;
        }
    }
}
