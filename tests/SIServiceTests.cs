using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using fensaren.Integration.DTO.ArchiveService.ObjectContainers;
using fensaren.Integration.DTO.ArchiveService.Objects;
using fensaren.Integration.DTO.Logs;
using fensaren.Integration.DTO.MessageQueue;
using fensaren.Integration.DTO.TaskSchedule;
using fensaren.Integration.SIServiceReference;
using fensaren.Integration.SIServiceReference.EventService;
using fensaren.Integration.SIServiceReference.SIService;
using SIServer;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Hosts the SI services stand-in on a free loopback port, on a copy of its sample folder.
    /// </summary>
    public class SIServerRun : IDisposable
    {
        /// <summary>
        /// Results for this property come from the copied sample data, such as the single import
        /// status read below.
        /// </summary>
        public const string PropertyId = "6f1c2a4e-0b7d-4c38-9a55-2d8e4b1f7a01";
        /// <summary>
        /// The host works on a copy, so what the tests write leaves the sample files unchanged.
        /// </summary>
        public readonly string Folder = TestServers.NewFolder("siserver");
        private readonly ServiceHost[] m_hosts;
        private readonly int m_port = TestServers.FreePort();

        public SIServerRun()
        {
            var sample = Path.Combine(TestServers.RepositoryFolder, "stubs", "SIServer", "sample");
            foreach (var file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                // Cutting the sample path and its separator leaves the relative path, so
                // subfolders are kept.
                var copy = Path.Combine(Folder, file.Substring(sample.Length + 1));
                // File.Copy does not create folders, so each target folder is made first.
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            m_hosts = SIServerHost.Open(Folder, m_port);
            // One SayHello call makes sure the hosts answer before the first test runs.
            TestServers.WarmUp(() => new SystemIntegrationServiceClient(SIServerHost.Binding(), Endpoint("SystemIntegrationService")).SayHello("tests"));
        }

        public string Address(string serviceName)
        {
            return string.Format("http://127.0.0.1:{0}/SI/{1}", m_port, serviceName);
        }

        public EndpointAddress Endpoint(string serviceName)
        {
            return new EndpointAddress(Address(serviceName));
        }

        public void Dispose()
        {
            // Every host opened on the port is closed.
            foreach (var host in m_hosts)
            {
                host.Close();
            }
        }
    }

    public class SIServiceTests : IClassFixture<SIServerRun>
    {
        private readonly SIServerRun m_server;

        public SIServiceTests(SIServerRun server)
        {
            m_server = server;
        }

        [Fact]
        public void InsertedLogIsFoundBySearch()
        {
            var client = new SystemIntegrationServiceClient(SIServerHost.Binding(), m_server.Endpoint("SystemIntegrationService"));
            client.InsertLog(new LogModel { PropertyId = SIServerRun.PropertyId, ComponentName = "Tests", LogLevel = "INFO", Message = "imported 12 rows", LogDateTime = DateTime.Now });
            // The same message under another property must not be found; the search filters by
            // PropertyId and matches part of the message.
            client.InsertLog(new LogModel { PropertyId = "other", ComponentName = "Tests", LogLevel = "INFO", Message = "imported 12 rows", LogDateTime = DateTime.Now });

            var found = client.SearchLogs(new LogSearchModel { PropertyId = SIServerRun.PropertyId, Message = "12 rows" });

            Assert.Equal("imported 12 rows", found.Single().Message);
            // Insert assigns a non-empty ObjectId.
            Assert.NotEqual(MongoDB.Bson.ObjectId.Empty, found.Single().Id);
        }

        [Fact]
        public void InsertedProcessIsTheNextJob()
        {
            var client = new SystemIntegrationServiceClient(SIServerHost.Binding(), m_server.Endpoint("SystemIntegrationService"));
            // The id returned here is what GetNextJob hands out, with the job marked Running.
            var queueId = client.InsertProcessQueue(new ProcessQueue { ProcessName = "Import", Priority = 9, ProcessData = "revenue.csv" });

            var job = client.GetNextJob();

            Assert.Equal(queueId, job.QueueId);
            Assert.Equal("revenue.csv", job.ProcessData);
            Assert.Equal("Running", job.Status);
        }

        [Fact]
        public void ChannelFromAnAddressReadsTheInterfaceSettings()
        {
            var channel = new SystemIntegrationServiceChannel().GetSystemIntegrationServiceChannel(m_server.Address("SystemIntegrationService"));

            var importInterface = channel.GetImportInterface("OPERA_Revenue_V007");

            Assert.Equal("OPERA_Revenue_V007", importInterface.FullInterfaceName);
            Assert.Equal("Daily revenue per department", importInterface.Description);
            // An unknown interface name gives null, not an exception.
            Assert.Null(channel.GetImportInterface("OPERA_Revenue_V008"));
        }

        [Fact]
        public void StoredFileIsListedAndLoaded()
        {
            var client = new LocalFileWebServiceClient(SIServerHost.Binding(), m_server.Endpoint("LocalFileWebService"));
            var session = Guid.NewGuid().ToString();

            // The session ties the store to the list and the load. GetFileList with an empty first
            // argument lists every file of that session.
            Assert.True(client.StoreFileWithProperty(SIServerRun.PropertyId, new MemoryStream(Encoding.UTF8.GetBytes("a;b")), session, "upload.csv"));

            Assert.Equal(new[] { "upload.csv" }, client.GetFileList("", session).ToArray());
            Assert.Equal("a;b", Encoding.UTF8.GetString(client.LoadFile("upload.csv", session).ToArray()));
        }

        [Fact]
        public void UpdatedImportStatusIsReadBack()
        {
            var client = new ImportStatusServiceClient(SIServerHost.Binding(), m_server.Endpoint("ImportStatusService"));
            var today = DateTime.Today.ToString("yyyy-MM-dd");
            // Today's rows exist only after GenerateImportStatusDaily, and Single expects exactly
            // one for this property.
            client.GenerateImportStatusDaily();
            var status = client.GetImportStatusInformation(today, null, SIServerRun.PropertyId).Single();

            Assert.Equal("OPERA_Revenue_V007", status.InterfaceCode);
            Assert.True(client.UpdateImportStatus(status.StatusId, 2));
            // An unknown status id returns false instead of throwing.
            Assert.False(client.UpdateImportStatus(999, 2));
            // Status type 2 reads back under the name Imported.
            Assert.Equal("Imported", client.GetImportStatusInformation(today, null, SIServerRun.PropertyId).Single().TypeName);
        }

        [Fact]
        public void TaskSetIsReadBack()
        {
            var client = new TaskScheduleServiceClient(SIServerHost.Binding(), m_server.Endpoint("TaskScheduleService"));
            client.SetTask(new TaskInfo { Name = "Nightly import", FolderPath = @"Northern\Harbour", AppToRun = "import.exe", StartDate = DateTime.Today });

            Assert.Equal("import.exe", client.GetTask("Nightly import", @"Northern\Harbour").AppToRun);
            Assert.Contains(client.GetTasks(), p => p.Name == "Nightly import");
            // A task is found by name and folder together, so another folder gives null.
            Assert.Null(client.GetTask("Nightly import", @"Other"));
        }

        [Fact]
        public void RemoteFilesAreListedAndDownloadedIntoTheHotelsInbox()
        {
            var client = new AgentInstructionWebServiceClient(SIServerHost.Binding(), m_server.Endpoint("AgentInstructionWebService"));
            var hotel = new HotelInfoItem { HotelId = 42 };

            var listing = client.GetRemoteFileList(new AgentFileListRequestInfo { HotelInfo = hotel });
            var download = client.DownloadRemoteFiles(new AgentFileDownloadRequestInfo
            {
                HotelInfo = hotel,
                FileSystems = { new FileSystemRequestItem { FileLocation = "revenue-20261209.csv", FileSystemType = FileSystemType.File } }
            });

            var file = listing.InstructionResponseInfo.InstructionResponseDetail.Single(p => p.LineDataType == LineDataType.File);
            Assert.EndsWith("revenue-20261209.csv", file.ValueString);
            // Size travels as text: 50.
            Assert.Equal("50", file.GetAttributeByName("Size").AttributeValue);
            Assert.True(download.IsDone);
            var files = new LocalFileWebServiceClient(SIServerHost.Binding(), m_server.Endpoint("LocalFileWebService"));
            // Downloads land under Inbox/<HotelId>, here Inbox/42.
            Assert.StartsWith("date;department;revenue", Encoding.UTF8.GetString(files.LoadFileMemoryStream("Inbox/42/revenue-20261209.csv").ToArray()));
        }

        [Fact]
        public void FiredEventGetsAnIdOfItsOwn()
        {
            var client = new EventClient(SIServerHost.Binding(), m_server.Endpoint("EventService"));

            var first = client.FireEvent("client", 1, 42, DateTime.Today.AddDays(-1), DateTime.Today, DateTime.Today, 7);
            var second = client.FireEvent("client", 1, 42, DateTime.Today.AddDays(-1), DateTime.Today, DateTime.Today, 7);

            Assert.NotEqual(Guid.Empty, first);
            // Identical arguments still give each event an id of its own.
            Assert.NotEqual(first, second);
        }
    }
}
