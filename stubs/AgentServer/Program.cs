// Stand-in for the agent server: see AgentServerService.cs.
namespace AgentServer
{
    using StandIns;

    public static class Program
    {
        /// <summary>
        /// AgentServer.exe folder [port]: serves the agents from folder on 127.0.0.1:port (8731 by default).
        /// </summary>
        public static int Main(string[] args)
        {
            return StandInProgram.Run(args, "AgentServer", 8731, AgentServerService.Open);
        }
    }
}
