using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using fensaren.JALVEVO.Integration.AgentClientService.Core;
using fensaren.JALVEVO.Integration.AgentClientService.Core.AutoUpdate;
using fensaren.JALVEVO.Integration.AgentClientService.Core.FileWatchers;
using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;
using fensaren.JALVEVO.Integration.CommonLib.Helpers;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Runs ClientApplication once against the agent server stand-in: it connects, applies a configuration,
    /// uploads what its watchers find, carries out a queued instruction, takes an offered update, applies a
    /// changed configuration and stops. The tests read what each step left behind.
    /// </summary>
    public class AgentRun
    {
        public readonly string Server = TestServers.AgentServerFolder;
        public readonly string SalesFolder = TestServers.NewFolder("sales");
        public readonly string ReportFolder = TestServers.NewFolder("reports");
        public readonly string LocalFolder = TestServers.NewFolder("local");
        public readonly string AgentFolder = AssemblyHelpers.ExecutableFolderPath;

        public ClientApplicationStatus StatusAfterStart;
        public bool BackupAfterFailedDownload;
        public FileWatcher WatcherBeforeBatchChange, WatcherAfterBatchChange;
        public AgentBatch BatchAfterChange;
        public string FileStatesAfterStop;

        public AgentRun()
        {
            // Files an earlier run left in the agent folder are removed first, so the checks on
            // update.xml, Backup/update.xml and FileStates.txt only see what this run wrote.
            foreach (var name in new[] { "FileStates.txt", "update.xml", "Backup/update.xml", "config.xml", "update-a.txt", "update-b.txt" })
            {
                File.Delete(Path.Combine(AgentFolder, name));
            }
            File.WriteAllText(Path.Combine(SalesFolder, "sales-1.csv"), "1,2,3");
            File.WriteAllText(Path.Combine(SalesFolder, "sales-empty.csv"), "");
            File.WriteAllText(Path.Combine(SalesFolder, "other.csv"), "not matching");
            File.WriteAllText(Path.Combine(SalesFolder, "late-1.csv"), "folder typed with a blank");
            File.WriteAllText(Path.Combine(SalesFolder, "sales-old.csv"), "too old");
            // Dated three days back, before the configuration's StartTime of today, and expected
            // never to be uploaded.
            File.SetLastWriteTime(Path.Combine(SalesFolder, "sales-old.csv"), DateTime.Now.AddDays(-3));
            File.WriteAllText(Path.Combine(ReportFolder, "report-a.txt"), "report");
            WriteServerFile("files/Update/update-a.txt", "new a");
            WriteServerFile("files/Update/update-b.txt", "new b");
            WriteServerFile("files/data/server.txt", "from the server");
            // Instruction 7 asks for a listing of SalesFolder and a copy of data/server.txt. Its
            // responses are expected as two files named "7-*.xml".
            WriteServerFile("instructions/" + TestServers.AgentKey + "/7.txt",
                string.Format("tree={0};put=data/server.txt,{1}/got/server.txt", SalesFolder, LocalFolder));
            WriteServerObject("config", Config(new AgentBatch { AgentBatchId = 1, RunInterval = 60, Commands = { new AgentBatchCommand { CommandText = "echo" } } }));
            // Update 1 names a file the server does not have, so its download fails and is logged.
            // The later check that Backup/update.xml is absent depends on this.
            WriteServerObject("update", Update(1, "missing.txt"));

            ClientApplication.StartApplication();
            StatusAfterStart = ClientApplication.ApplicationStatus;
            // Written only after start, so its upload shows that files appearing while the agent
            // runs are picked up.
            File.WriteAllText(Path.Combine(SalesFolder, "sales-2.csv"), "4,5,6");

            TestServers.WaitFor(() => TestServers.Logged("Could not get file from server"), 30, "the failed update download");
            BackupAfterFailedDownload = File.Exists(Path.Combine(AgentFolder, "Backup", "update.xml"));
            // Update 2 replaces update 1 with files the server does have. The wait also needs the
            // Inbox to be empty, so the updater must have moved both files out, not just received
            // them.
            WriteServerObject("update", Update(2, "update-a.txt", "update-b.txt"));
            TestServers.WaitFor(() => File.Exists(Path.Combine(AgentFolder, "update-b.txt"))
                && Directory.GetFiles(Path.Combine(AgentFolder, "Inbox")).Length == 0, 60, "the updater");

            WatcherBeforeBatchChange = ClientApplication.FileWatcherManager[SalesFolder];
            // This configuration differs from the first only in its batch. Keeping the same
            // watcher instance for SalesFolder shows that unchanged file patterns are not rebuilt.
            WriteServerObject("config", Config(new AgentBatch { AgentBatchId = 2, RunInterval = 60, Commands = { new AgentBatchCommand { CommandText = "echo" } } }));
            TestServers.WaitFor(() => ClientApplication.BatchCommandManager.GetAgentBatchById(2) != null, 30, "the changed batch");
            BatchAfterChange = ClientApplication.BatchCommandManager.GetAgentBatchById(2);
            WatcherAfterBatchChange = ClientApplication.FileWatcherManager[SalesFolder];

            // Waiting for all three conditions covers the later upload, the DeleteAfterDone
            // removal and the empty-file case before the agent is stopped.
            TestServers.WaitFor(() => FileWatcherStateManager.IsFileUploaded(Path.Combine(SalesFolder, "sales-2.csv"))
                && !File.Exists(Path.Combine(ReportFolder, "report-a.txt")) && TestServers.Logged("File was ignored because it is empty"), 200, "the uploads");
            ClientApplication.StopApplication();
            // Read only after StopApplication, because the tests expect stop to save the file
            // states.
            FileStatesAfterStop = File.ReadAllText(Path.Combine(AgentFolder, "FileStates.txt"));
        }

        public string Uploaded(string targetFileName)
        {
            var path = Path.Combine(Server, "uploads", TestServers.AgentKey, targetFileName);
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        public AgentConfig ServerConfig()
        {
            return ReadServerObject<AgentConfig>(Path.Combine(Server, "config", TestServers.AgentKey + ".xml"));
        }

        public T ReadServerObject<T>(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }

        private AgentConfig Config(AgentBatch batch)
        {
            var config = new AgentConfig
            {
                AgentKey = TestServers.AgentKey,
                StartTime = DateTime.Today,
                EndTime = DateTime.Today.AddDays(1).AddSeconds(-1),
                ServerConfigKey = "server-1",
                ClientConfigKey = "client-0"
            };
            config.FilePatterns.Add(new AgentConfigFilePattern
            {
                AgentFileId = 11, SourcePattern = "sales*.csv", FolderPath = { SalesFolder }, PatternReplace = { { "sales", "hotel_sales" } }
            });
            config.FilePatterns.Add(new AgentConfigFilePattern
            {
                AgentFileId = 12, SourcePattern = "report*.txt", FolderPath = { ReportFolder }, DeleteAfterDone = true
            });
            // The folder carries a trailing blank, so it is not treated as SalesFolder. late-1.csv
            // must then match no pattern and be logged as such.
            config.FilePatterns.Add(new AgentConfigFilePattern { AgentFileId = 13, SourcePattern = "late*.csv", FolderPath = { SalesFolder + " " } });
            config.Batches.Add(batch);
            return config;
        }

        private static AgentAutoUpdate Update(int updateId, params string[] fileNames)
        {
            var update = new AgentAutoUpdate
            {
                UpdateId = updateId, Version = 9, ActiveFrom = DateTime.Now.AddDays(-1), ActiveTo = DateTime.Now.AddDays(1)
            };
            // UpdateDetailId is updateId * 10 + index, so update 2 with two files gives 20 and 21,
            // and no id repeats across updates.
            update.UpdateDetails.AddRange(fileNames.Select((name, i) => new AgentAutoUpdateDetail
            {
                UpdateDetailId = updateId * 10 + i, UpdateId = updateId, SourceName = name, DestinationName = name
            }));
            return update;
        }

        private void WriteServerFile(string relativePath, string content)
        {
            var path = Path.Combine(Server, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
        }

        private void WriteServerObject(string folder, object value)
        {
            // There is one file per agent key in each folder, so writing again replaces the object
            // being served.
            var path = Path.Combine(Directory.CreateDirectory(Path.Combine(Server, folder)).FullName, TestServers.AgentKey + ".xml");
            using (var stream = File.Create(path))
            {
                new DataContractSerializer(value.GetType()).WriteObject(stream, value);
            }
        }
    }

    /// <summary>
    /// The collection fixture builds AgentRun once and shares it, so the whole agent run happens a
    /// single time and every test in the "Agent" collection reads its results.
    /// </summary>
    [CollectionDefinition("Agent")]
    public class AgentCollection : ICollectionFixture<AgentRun>
    {
    }

    [Collection("Agent")]
    public class AgentTests
    {
        private readonly AgentRun m_run;

        public AgentTests(AgentRun run)
        {
            m_run = run;
        }

        [Fact]
        public void StartConnectsAndAppliesTheServersConfiguration()
        {
            Assert.Equal(ClientApplicationStatus.Running, m_run.StatusAfterStart);
            Assert.NotNull(m_run.WatcherBeforeBatchChange);
            Assert.Equal("server-1", m_run.ServerConfig().ClientConfigKey);
        }

        [Fact]
        public void ChangedConfigurationReappliesOnlyItsChangedPart()
        {
            Assert.NotNull(m_run.BatchAfterChange);
            Assert.Same(m_run.WatcherBeforeBatchChange, m_run.WatcherAfterBatchChange);
        }

        [Fact]
        public void StartWithoutAgentKeyStopsWithItsMessage()
        {
            // AgentKey is global, so it is put back in finally even when the assertion fails.
            ApplicationConfig.AgentKey = null;
            try
            {
                var exception = Assert.Throws<SystemException>(() => ClientApplication.StartApplication());
                Assert.Contains("AgentKey is not initialized", exception.Message);
            }
            finally
            {
                ApplicationConfig.AgentKey = TestServers.AgentKey;
            }
        }

        [Fact]
        public void MatchingFilesReachTheServerUnderTheirReplacedTargetName()
        {
            Assert.Equal("1,2,3", m_run.Uploaded("hotel_sales-1.csv"));
            Assert.Equal("4,5,6", m_run.Uploaded("hotel_sales-2.csv"));
        }

        [Fact]
        public void EmptyNonMatchingAndTooOldFilesAreNotSent()
        {
            Assert.Null(m_run.Uploaded("hotel_sales-empty.csv"));
            Assert.Null(m_run.Uploaded("other.csv"));
            Assert.Null(m_run.Uploaded("hotel_sales-old.csv"));
            Assert.Null(m_run.Uploaded("late-1.csv"));
            Assert.True(TestServers.Logged("No file pattern of the configuration matches " + Path.Combine(m_run.SalesFolder, "late-1.csv")));
        }

        [Fact]
        public void DeleteAfterDoneRemovesTheUploadedSource()
        {
            Assert.Equal("report", m_run.Uploaded("report-a.txt"));
            Assert.False(File.Exists(Path.Combine(m_run.ReportFolder, "report-a.txt")));
        }

        [Fact]
        public void StopSavesTheStatesOfTheUploadedFiles()
        {
            Assert.Contains(Path.Combine(m_run.SalesFolder, "sales-1.csv"), m_run.FileStatesAfterStop);
            Assert.Contains(Path.Combine(m_run.SalesFolder, "sales-2.csv"), m_run.FileStatesAfterStop);
        }

        [Fact]
        public void UploadedFileIsNotSentAgainAfterARestartUnlessItChanged()
        {
            var file = Path.Combine(m_run.SalesFolder, "sales-1.csv");
            // Init reloads the states from FileStates.txt, which stands for a restart.
            FileWatcherStateManager.Init();
            Assert.True(FileWatcherStateManager.IsFileUploaded(file));

            // Appending changes the file, so the saved state no longer counts it as uploaded.
            File.AppendAllText(file, ",7");
            Assert.False(FileWatcherStateManager.IsFileUploaded(file));
        }

        [Fact]
        public void InstructionResponsesReachTheServer()
        {
            var responses = Directory.GetFiles(Path.Combine(m_run.Server, "responses", TestServers.AgentKey), "7-*.xml");
            var tree = responses.Select(p => m_run.ReadServerObject<InstructionResponseDataMessage>(p).InstructionResponseData)
                .OfType<TreeInstructionResponse>().Single();

            Assert.True(tree.Successs);
            var folder = (AgentRemoteFolderInfo)tree.FileSystem.Single();
            // A Length of 5 is the size of "1,2,3".
            Assert.Contains(folder.Children, p => p.Name == "sales-1.csv" && p.Length == 5);
            // Two responses: one for the listing and one for the put.
            Assert.Equal(2, responses.Length);
            Assert.Equal("from the server", File.ReadAllText(Path.Combine(m_run.LocalFolder, "got", "server.txt")));
        }

        [Fact]
        public void OfferedUpdateIsDownloadedRecordedAndHandedToTheUpdater()
        {
            Assert.False(m_run.BackupAfterFailedDownload);
            Assert.Equal(File.ReadAllText(Path.Combine(m_run.AgentFolder, "update.xml")),
                File.ReadAllText(Path.Combine(m_run.AgentFolder, "Backup", "update.xml")));
            Assert.Equal("new a", File.ReadAllText(Path.Combine(m_run.AgentFolder, "update-a.txt")));
            Assert.Equal("new b", File.ReadAllText(Path.Combine(m_run.AgentFolder, "update-b.txt")));
            Assert.Empty(Directory.GetFiles(Path.Combine(m_run.AgentFolder, "Inbox")));

            var updateXml = Path.Combine(TestServers.NewFolder("update"), UpdateSettings.UPDATE_XML_FILE_NAME);
            File.WriteAllText(updateXml, "<updates>");
            // With false the unclosed "<updates>" throws. With true the constructor accepts it.
            Assert.Throws<XmlException>(() => new UpdateSettings(updateXml, false));
            var settings = new UpdateSettings(updateXml, true);
            File.Delete(updateXml);
            // Setting an entry writes the file, so a directory in its place makes the write throw.
            Directory.CreateDirectory(updateXml);
            Assert.Throws<UnauthorizedAccessException>(() => settings["1"] = new AgentAutoUpdateDetail { UpdateDetailId = 1 });
        }
    }
}
