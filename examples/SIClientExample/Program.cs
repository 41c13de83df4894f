// Example: calls each SI service client, with the endpoints named in App.config, and prints what came back.
// Run it against the SI services stand-in (stubs/SIServer) started on its sample folder.
namespace SIClientExample
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Text;
    using fensaren.Integration.DTO.ArchiveService.ObjectContainers;
    using fensaren.Integration.DTO.ArchiveService.Objects;
    using fensaren.Integration.DTO.Logs;
    using fensaren.Integration.DTO.MessageQueue;
    using fensaren.Integration.DTO.TaskSchedule;
    using fensaren.Integration.SIServiceReference;
    using fensaren.Integration.SIServiceReference.EventService;
    using fensaren.Integration.SIServiceReference.SIService;

    public static class Program
    {
        private const string PropertyId = "6f1c2a4e-0b7d-4c38-9a55-2d8e4b1f7a01";

        public static void Main()
        {
            var integration = new SystemIntegrationServiceClient("SystemIntegrationService");
            Console.WriteLine("SystemIntegrationService.SayHello: {0}", integration.SayHello("example"));
            integration.InsertLog(new LogModel { PropertyId = PropertyId, ComponentName = "Example", LogLevel = "INFO", Message = "example run", LogDateTime = DateTime.Now });
            var logs = integration.SearchLogs(new LogSearchModel { PropertyId = PropertyId, ComponentName = "Example" });
            Console.WriteLine("SystemIntegrationService.SearchLogs: {0} log(s), newest \"{1}\"", logs.Count, logs.First().Message);
            var queueId = integration.InsertProcessQueue(new ProcessQueue { ProcessName = "Import", ProcessData = "revenue.csv", Priority = 1 });
            var job = integration.GetNextJob();
            Console.WriteLine("SystemIntegrationService.InsertProcessQueue: {0}, GetNextJob: {1} {2} ({3})", queueId, job.QueueId, job.ProcessName, job.Status);

            var channel = new SystemIntegrationServiceChannel().GetSystemIntegrationServiceChannel(ConfigurationManager.AppSettings["SystemIntegrationServiceAddress"]);
            var importInterface = channel.GetImportInterface("OPERA_Revenue_V007");
            Console.WriteLine("SystemIntegrationServiceChannel.GetImportInterface: {0}, \"{1}\"", importInterface.FullInterfaceName, importInterface.Description);

            var files = new LocalFileWebServiceClient("LocalFileWebService");
            var session = Guid.NewGuid().ToString();
            var stored = files.StoreFileWithProperty(PropertyId, new MemoryStream(Encoding.UTF8.GetBytes("date;revenue\n")), session, "example.csv");
            Console.WriteLine("LocalFileWebService.StoreFileWithProperty: {0}, GetFileList: {1}, LoadFile: \"{2}\"", stored,
                string.Join(",", files.GetFileList("", session)), Encoding.UTF8.GetString(files.LoadFile("example.csv", session).ToArray()).Trim());

            var statuses = new ImportStatusServiceClient("ImportStatusService");
            Console.WriteLine("ImportStatusService.GenerateImportStatusDaily: {0}", statuses.GenerateImportStatusDaily());
            var today = DateTime.Today.ToString("yyyy-MM-dd");
            var status = statuses.GetImportStatusInformation(today, null, PropertyId).First();
            statuses.UpdateImportStatus(status.StatusId, 2);
            Console.WriteLine("ImportStatusService.UpdateImportStatus: status {0} of {1} is now {2}", status.StatusId, status.InterfaceCode,
                statuses.GetImportStatusInformation(today, null, PropertyId).First().TypeName);

            var tasks = new TaskScheduleServiceClient("TaskScheduleService");
            tasks.SetTask(new TaskInfo { Name = "Nightly import", FolderPath = @"Northern Hotels\Harbour Hotel", AppToRun = "import.exe", StartDate = DateTime.Today });
            Console.WriteLine("TaskScheduleService.GetTasks: {0}", string.Join(", ", tasks.GetTasks().Select(p => p.Name + " in " + p.FolderPath)));

            var agentFiles = new AgentInstructionWebServiceClient("AgentInstructionWebService");
            var hotel = new HotelInfoItem { HotelId = 42 };
            var listing = agentFiles.GetRemoteFileList(new AgentFileListRequestInfo { HotelInfo = hotel });
            Console.WriteLine("AgentInstructionWebService.GetRemoteFileList: {0}", string.Join(", ", listing.InstructionResponseInfo.InstructionResponseDetail.Select(p => Path.GetFileName(p.ValueString))));
            var download = agentFiles.DownloadRemoteFiles(new AgentFileDownloadRequestInfo
            {
                HotelInfo = hotel,
                FileSystems = { new FileSystemRequestItem { FileLocation = "revenue-20261209.csv", FileSystemType = FileSystemType.File } }
            });
            Console.WriteLine("AgentInstructionWebService.DownloadRemoteFiles: {0}", download.InstructionResponseInfo.InstructionResponseDetail.Single().ValueString);

            var events = new EventClient("EventService");
            Console.WriteLine("EventService.FireEvent: {0}", events.FireEvent("example", 1, 42, DateTime.Today.AddDays(-1), DateTime.Today, DateTime.Today, 7));
        }
    }
}
