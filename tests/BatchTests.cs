using System;
using System.IO;
using System.Linq;
using fensaren.JALVEVO.Integration.AgentClientService.Core.Batches;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;
using fensaren.JALVEVO.Integration.CommonLib.Helpers;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Runs three batches through BatchCommandManager: one that writes a file, one that writes more than a pipe
    /// holds, one that outlasts its time-out; a fourth batch, added while that one runs, runs in the next round.
    /// </summary>
    public class BatchRun : IDisposable
    {
        /// <summary>
        /// Each BatchRun gets a folder of its own, and batch 101 writes effect.txt there.
        /// </summary>
        public readonly string Folder = TestServers.NewFolder("batch");
        private readonly BatchCommandManager m_manager = new BatchCommandManager();

        public BatchRun()
        {
            // The commands are listed with order 2 before order 1, so the echo landing in the log
            // shows that CommandOrder, not list position, sets the run order.
            m_manager.AddAgentBatch(new AgentBatch
            {
                AgentBatchId = 101, BatchName = "writes", RunInterval = 1, RunTimeOut = 1,
                Commands =
                {
                    new AgentBatchCommand { CommandOrder = 2, CommandText = string.Format("echo done > {0}/effect.txt", Folder) },
                    new AgentBatchCommand { CommandOrder = 1, CommandText = "echo hello from batch" }
                }
            });
            // seq prints far more than a pipe buffer holds. Unless the output is read while the
            // command runs, it blocks until its one-second time-out and is killed, which the tests
            // check does not happen.
            m_manager.AddAgentBatch(new AgentBatch
            {
                AgentBatchId = 103, BatchName = "talks", RunInterval = 1, RunTimeOut = 1,
                Commands = { new AgentBatchCommand { CommandText = "seq 1 100000" } }
            });
            // A time-out of 0 that sleep 600 is sure to outlast, so this batch must be killed
            // together with its child process.
            m_manager.AddAgentBatch(new AgentBatch
            {
                AgentBatchId = 102, BatchName = "hangs", RunInterval = 1, RunTimeOut = 0,
                Commands = { new AgentBatchCommand { CommandText = "sleep 600" } }
            });
            m_manager.Start();
            // Batch 104 has to be added while 102 is already running, so the constructor waits for
            // that log line first.
            TestServers.WaitFor(() => TestServers.Logged("Running batch for AgentBatchId=102"), 120, "the batch that hangs");
            m_manager.AddAgentBatch(new AgentBatch { AgentBatchId = 104, RunInterval = 1, RunTimeOut = 1, Commands = { new AgentBatchCommand { CommandText = "echo" } } });
            // The constructor returns only after 104 completes in the next round, so the round
            // with 101 to 103 has ended before any test reads the log.
            TestServers.WaitFor(() => TestServers.Logged("The batch 104 completed"), 180, "the batch added while another ran");
        }

        public void Dispose()
        {
            m_manager.Stop();
        }
    }

    public class BatchTests : IClassFixture<BatchRun>
    {
        private readonly BatchRun m_run;

        public BatchTests(BatchRun run)
        {
            m_run = run;
        }

        [Fact]
        public void BatchRunsItsCommandsInOrderThroughCmdAndLogsTheOutput()
        {
            Assert.Equal("done", File.ReadAllText(Path.Combine(m_run.Folder, "effect.txt")).Trim());
            Assert.True(TestServers.Logged("Batch result for AgentBatchId=101, BatchName='writes'. Data: hello from batch"));
            Assert.True(TestServers.Logged("Batch result for AgentBatchId=103, BatchName='talks'. Data: 1\n2\n"));
            Assert.False(TestServers.Logged("AgentBatchId=103, BatchName='talks' has been killed"));
        }

        [Fact]
        public void BatchPastItsTimeOutIsKilledWithItsChildren()
        {
            Assert.True(TestServers.Logged("AgentBatchId=102, BatchName='hangs' has been killed"));
            Assert.False(TestServers.Logged("Could not kill the process tree for AgentBatchId=102"));
        }

        [Fact]
        public void RecoveryOptionsReachSc()
        {
            var record = Path.Combine(m_run.Folder, "sc.log");
            // Each call that reaches sc adds one line to this file; the assertion below reads
            // those lines back.
            Environment.SetEnvironmentVariable("SC_LOG", record);

            Assert.True(Win32ServiceHelpers.SetRecoveryOptions("backend-test", true));
            Assert.True(Win32ServiceHelpers.SetRecoveryOptions("backend-test", false));
            // An empty service name returns false and writes no line, which is why only two lines
            // are expected.
            Assert.False(Win32ServiceHelpers.SetRecoveryOptions("", true));

            // Both calls reset after 86400; true adds restart/5000 and false leaves the actions
            // empty.
            Assert.Equal(new[] { "failure backend-test reset= 86400 actions= restart/5000", "failure backend-test reset= 86400 actions=" },
                File.ReadAllLines(record).Select(p => p.Trim()).ToArray());
        }
    }
}
