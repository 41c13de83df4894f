// Shared by the stand-ins of stubs/ (compiled into each): runs a stand-in's service hosts from the console.
namespace StandIns
{
    using System;
    using System.ServiceModel;
    using System.Threading;

    public static class StandInProgram
    {
        /// <summary>
        /// "program folder [port]": opens the hosts on 127.0.0.1:port (defaultPort when none is given) serving
        /// folder, and closes them on Ctrl+C or at the end of standard input.
        /// </summary>
        public static int Run(string[] args, string name, int defaultPort, Func<string, int, ServiceHost[]> open)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: {0}.exe folder [port]", name);
                return 2;
            }
            var port = args.Length > 1 ? int.Parse(args[1]) : defaultPort;
            var hosts = open(args[0], port);
            foreach (var host in hosts)
            {
                Console.WriteLine("{0} stand-in on {1} serving {2}", name, host.Description.Endpoints[0].Address, args[0]);
            }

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
