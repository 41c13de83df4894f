using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;
using fensaren.JALVEVO.Integration.CommonLib.Helpers;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.Batches
{
    public class BatchCommandManager
    {
        private const int SLEEP_TIME_INTERVAL = 500;
        private const int CHECK_TIME_INTERVAL = 60000; // one minute in milliseconds
        private bool bExit = false;

        public BatchCommandManager()
        {
            m_agentBatches = new List<AgentBatch>();
            m_lastRunList = new Dictionary<int, DateTime>();
        }

        private List<AgentBatch> m_agentBatches { get; set; }
        private Dictionary<int, DateTime> m_lastRunList { get; set; }

        public void AddAgentBatch(AgentBatch agentBatch)
        {
            m_agentBatches.Add(agentBatch);


        }

        public void AddAgentBatch(IEnumerable<AgentBatch> agentBatches)
        {

            m_agentBatches.AddRange(agentBatches);

        }


        public AgentBatch GetAgentBatchById(int agentBatchId)
        {
            return m_agentBatches.FirstOrDefault(p => p.AgentBatchId == agentBatchId);
        }

        public void RemoveAgentBatch(int agentBatchId)
        {
            AgentBatch agentBatch = GetAgentBatchById(agentBatchId);
            if (agentBatch == null) return;
            m_agentBatches.Remove(agentBatch);
        }

        public void RemoveAllAgentBatches()
        {
            m_agentBatches.Clear();
        }

        private void SetLastRunTime(int agentBatchId, DateTime lastRunTime)
        {
            lock (m_lastRunList)
            {
                if (m_lastRunList.ContainsKey(agentBatchId))
                {
                    m_lastRunList[agentBatchId] = lastRunTime;
                }
                else
                {
                    m_lastRunList.Add(agentBatchId, lastRunTime);
                }
            }

        }

        public DateTime GetLastRun(int agentBatchId)
        {
            if (m_lastRunList.ContainsKey(agentBatchId))
            {
                return m_lastRunList[agentBatchId];
            }
            else
            {
                return DateTime.MinValue;
            }
        }


        public void ResetBatches()
        {
            m_lastRunList.Clear();
        }

        private void RunProc()
        {
            int sleepCount = CHECK_TIME_INTERVAL / SLEEP_TIME_INTERVAL;

            while (!bExit)
            {
                for (int i = 0; i < sleepCount; i++)
                {
                    if (bExit)
                    {
                        break;
                    }
                    Thread.Sleep(SLEEP_TIME_INTERVAL);
                }
                if (bExit)
                {
                    break;
                }

                if (m_agentBatches != null && m_agentBatches.Count > 0)
                {
                    foreach (AgentBatch agentBatch in m_agentBatches.ToList())
                    {
                        try
                        {
                            DateTime lastRun = GetLastRun(agentBatch.AgentBatchId);
                            if (DateTime.Now.AddMinutes(-1 * agentBatch.RunInterval) >= lastRun)
                            {
                                int runTime = RunBatch(agentBatch);
                                SetLastRunTime(agentBatch.AgentBatchId, DateTime.Now);
                                // log
                                JALVEVOLogging.DefaultInstance.Log(string.Format("The batch {0} completed in {1} second(s)", agentBatch.AgentBatchId, runTime));
                            }

                        }
                        catch (Exception ex)
                        {
                            JALVEVOLogging.DefaultInstance.LogException("BatchCommandManager.RunProc", ex);
                        }

                        if (bExit)
                        {
                            break;
                        }
                    }
                }
            }
        }


        private int RunBatch(AgentBatch agentBatch)
        {
            TimeSpan tsStart = new TimeSpan(DateTime.Now.Ticks);

            if (agentBatch.Commands.Count > 0)
            {
                Process p = new Process();
                try
                {
                    string msg = string.Format("Running batch for AgentBatchId={0}, BatchName='{1}' with a timeout of {2} minute(s).", agentBatch.AgentBatchId, agentBatch.BatchName, agentBatch.RunTimeOut);
                    JALVEVOLogging.DefaultInstance.Log(msg);

                    p.StartInfo = new ProcessStartInfo("cmd.exe");
                    p.StartInfo.UseShellExecute = false; // not use system shell
                    p.StartInfo.RedirectStandardError = true; // redirect standard error
                    p.StartInfo.RedirectStandardInput = true; // redirect standard input
                    p.StartInfo.RedirectStandardOutput = true; // redirect standard output
                    p.StartInfo.CreateNoWindow = true; // hide the screen
                    p.Start();

                    // read the output while the batch runs: a full pipe would block it
                    Task<string> outputReading = p.StandardOutput.ReadToEndAsync();
                    Task<string> errorReading = p.StandardError.ReadToEndAsync();

                    // Runs each command
                    foreach (AgentBatchCommand agentBatchCommand in agentBatch.Commands.OrderBy(cmd => cmd.CommandOrder).ToList())
                    {
                        string commandText = agentBatchCommand.CommandText;

                        if (string.IsNullOrWhiteSpace(commandText))
                        {
                            continue;
                        }

                        commandText = commandText.Trim();
                        string normalizedCommandText = commandText.ToLower();

                        string newCommandText;
                        // Commands ending with .exe, .com or .ps1 are started with "START /B /WAIT"
                        // Note:
                        // Using "start /b /wait *.cmd/*.bat" will launch a new "cmd.exe" and "conhost.exe" process and when stop agent,
                        // these generated processes will NOT be shut down automatically
                        // Using "start /b /wait *.ps1" will generate an exit code is 0 all the time (ex: runas /user:DOMAIN\user script4.ps1)
                        if (normalizedCommandText.EndsWith(".exe") || normalizedCommandText.EndsWith(".com") || normalizedCommandText.EndsWith(".ps1"))
                        {
                            // Add prefix to wait for the started program
                            newCommandText = string.Format("START /B /WAIT {0}", commandText);
                        }
                        else
                        {
                            newCommandText = commandText;
                        }

                        // write command
                        p.StandardInput.WriteLine(newCommandText);
                    }

                    p.StandardInput.Close();

                    // convert to milisecond
                    p.WaitForExit(agentBatch.RunTimeOut * CHECK_TIME_INTERVAL);

                    // Kills process after timeout ==> LOG
                    bool success = true;
                    if (!p.HasExited)
                    {
                        // Try to kill batch child processes like ping, ...
                        // P.Kill() will NOT terminate the child processes
                        Process taskKill = new Process();
                        taskKill.StartInfo = new ProcessStartInfo("Taskkill.exe"
                            , string.Format("/PID {0} /F /T", p.Id));
                        taskKill.StartInfo.UseShellExecute = false; // not use system shell
                        taskKill.StartInfo.CreateNoWindow = true; // hide the screen
                        taskKill.Start();
                        taskKill.Dispose();

                        // Kill batch manager process
                        Process batchProcess = Process.GetProcessById(p.Id);

                        // wait for 10 second to let process to handle kill event
                        Thread.Sleep(10000);

                        // check process whether it's killed
                        if (!batchProcess.HasExited)
                        {
                            success = false;
                            p.Kill();
                        }
                        batchProcess.Dispose();

                        msg = string.Format("The batch command for AgentBatchId={0}, BatchName='{1}' has been killed because it takes longer than {2} minute(s).", agentBatch.AgentBatchId, agentBatch.BatchName, agentBatch.RunTimeOut);
                        JALVEVOLogging.DefaultInstance.Log(msg);
                    }

                    if (success)
                    {
                        string textOutPut = outputReading.Result;
                        string textError = errorReading.Result;
                        if (string.IsNullOrWhiteSpace(textError)) textError = "None";

                        msg = string.Format("Batch result for AgentBatchId={0}, BatchName='{1}'. Data: {2}. Error: {3}", agentBatch.AgentBatchId, agentBatch.BatchName, textOutPut, textError);
                        JALVEVOLogging.DefaultInstance.Log(msg);
                    }
                    else
                    {
                        msg = string.Format("Could not kill the process tree for AgentBatchId={0}, BatchName='{1}'.", agentBatch.AgentBatchId, agentBatch.BatchName);
                        JALVEVOLogging.DefaultInstance.Log(JALVEVOLogging.MessageType.Error, msg);
                    }


                }
                catch (Exception ex)
                {
                    JALVEVOLogging.DefaultInstance.LogException("Error in RunBatch", ex);

                }
                finally
                {
                    if (p != null)
                    {
                        p.Dispose();
                    }
                }
            }


            TimeSpan tsEnd = new TimeSpan(DateTime.Now.Ticks);

            TimeSpan tsInterval = tsEnd.Subtract(tsStart);

            return (int)tsInterval.TotalSeconds;
        }

        public void Start()
        {
            bExit = false;
            Thread processThread = new Thread(RunProc);
            processThread.IsBackground = true;
            processThread.Start();

        }

        public void Stop()
        {
            bExit = true;
        }


    }
}
