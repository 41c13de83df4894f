using System;
using System.Configuration;
using System.Threading;
using fensaren.JALVEVO.Integration.AgentClientService.Core;
using fensaren.JALVEVO.Integration.CommonLib.Helpers;
using log4net;
using log4net.Config;

namespace fensaren.JALVEVO.Integration.AgentClientService
{
    /// <summary>
    /// Runs the agent client service as a console program: it starts the client application
    /// and stops it on Ctrl+C or at the end of standard input.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Logging is configured first so that a failure in StartApplication below can still be
            // written to the log.
            XmlConfigurator.Configure();
            ApplicationConfig.AgentKey = ConfigurationManager.AppSettings["AgentKey"];
            try
            {
                ClientApplication.StartApplication();
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException("The agent cannot start.", ex);
                Console.Error.WriteLine(ex.Message);
                // Shutdown flushes and closes the appenders, so queued events are sent before the
                // process exits with code 1.
                LogManager.Shutdown();
                return 1;
            }

            var stopRequested = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                // Cancelling keeps the process alive, so Main can stop the application and shut
                // down logging in order.
                e.Cancel = true;
                stopRequested.Set();
            };
            // A background thread, so a ReadLine that is still waiting does not keep the process
            // running after Main returns.
            new Thread(() =>
            {
                while (Console.In.ReadLine() != null)
                {
                }
                stopRequested.Set();
            }) { IsBackground = true }.Start();

            // Released by whichever comes first: Ctrl+C or end of input. A second Set has no
            // further effect.
            stopRequested.WaitOne();
            ClientApplication.StopApplication();
            JALVEVOLogging.DefaultInstance.Log("The agent stopped.");
            LogManager.Shutdown();
            return 0;
        }
    }
}
