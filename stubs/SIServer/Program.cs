// Stand-in for the integration (SI) services: see SIServerHost.cs.
namespace SIServer
{
    using StandIns;

    public static class Program
    {
        /// <summary>
        /// SIServer.exe folder [port]: serves the SI services from folder on 127.0.0.1:port (8741 by default).
        /// </summary>
        public static int Main(string[] args)
        {
            return StandInProgram.Run(args, "SIServer", 8741, SIServerHost.Open);
        }
    }
}
