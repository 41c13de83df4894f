// Stand-in for the integration (SI) services, which are not part of Back end: see SIServerHost.cs.
namespace SIServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using fensaren.Integration.DTO.ArchiveService;
    using fensaren.Integration.DTO.Imports;
    using fensaren.Integration.DTO.Imports.InterfaceOptionSet;
    using fensaren.Integration.DTO.Logs;
    using fensaren.Integration.DTO.MessageQueue;
    using fensaren.Integration.DTO.Security;
    using fensaren.Integration.DTO.Settings;
    using fensaren.Integration.SIServiceReference.SIService;
    using MongoDB.Bson;

    /// <summary>
    /// Logs and the process queue in memory; interfaces, properties and option sets from the sample files;
    /// imports and exports are queued as processes.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.Single)]
    public class SystemIntegrationService : ISystemIntegrationService
    {
        private readonly SIStore m_store;

        public SystemIntegrationService(SIStore store)
        {
            m_store = store;
        }

        public ImportInterface GetImportInterface(string fullInterfaceName)
        {
            var settings = m_store.InterfaceSettings.Interfaces.FirstOrDefault(p => p.FullInterfaceName == fullInterfaceName);
            if (settings == null)
            {
                return null;
            }
            return new ImportInterface
            {
                InterfaceName = settings.InterfaceName,
                InterfaceVersion = settings.Version,
                SourceSystem = new ImportSourceSystem { SourceSystemName = settings.SourceSystem },
                Description = settings.Description,
                CodeClass = settings.CodeClass,
                ValidateClass = settings.ValidateClass,
                ImportOTB = settings.ImportOTB,
                SnapshotDateOffset = settings.SnapshotDateOffset
            };
        }

        public ImportServiceResult ImportTks(int hierarchyId, int databaseId, string interfaceName, DateTime fromDate, DateTime? toDate)
        {
            return Queued(m_store.Enqueue("ImportTks", string.Format("{0};{1};{2};{3:s};{4:s}", hierarchyId, databaseId, interfaceName, fromDate, toDate)));
        }

        public ImportServiceResult ImportOnDemand(int hierarchyId, string databaseName, string interfaceName, DateTime fromDate, DateTime? toDate)
        {
            return Queued(m_store.Enqueue("ImportOnDemand", string.Format("{0};{1};{2};{3:s};{4:s}", hierarchyId, databaseName, interfaceName, fromDate, toDate)));
        }

        public string ImportData(string propertyId, string interfaceName, int departmentId, DateTime fromDate, DateTime toDate)
        {
            return m_store.Enqueue("ImportData", string.Format("{0};{1};{2};{3:s};{4:s}", propertyId, interfaceName, departmentId, fromDate, toDate));
        }

        public bool IsImportProcessComplete(string sessionId)
        {
            lock (m_store.Lock)
            {
                var item = m_store.Queue.FirstOrDefault(p => p.SessionId.ToString() == sessionId);
                return item != null && item.Status == "Complete";
            }
        }

        public void InsertLog(LogModel logModel)
        {
            if (logModel.Id == ObjectId.Empty)
            {
                logModel.Id = ObjectId.GenerateNewId();
            }
            lock (m_store.Lock)
            {
                m_store.Logs.Add(logModel);
            }
            SIStore.Print("SystemIntegration", string.Format("log {0} {1}: {2}", logModel.LogLevel, logModel.ComponentName, logModel.Message));
        }

        public List<LogModel> SearchLogs(LogSearchModel searchModel)
        {
            var found = SearchLogsAll(searchModel);
            return searchModel.PageSize > 0 ? found.Take(searchModel.PageSize).ToList() : found;
        }

        public List<LogModel> SearchLogsAll(LogSearchModel searchModel)
        {
            lock (m_store.Lock)
            {
                return m_store.Logs.Where(p =>
                        SIStore.Matches(searchModel.PropertyId, p.PropertyId) && SIStore.Matches(searchModel.ChainId, p.ChainId)
                        && SIStore.Matches(searchModel.ComponentName, p.ComponentName) && SIStore.Matches(searchModel.LogLevel, p.LogLevel)
                        && SIStore.Matches(searchModel.SessionId, p.SessionId) && SIStore.Matches(searchModel.LogEventType, p.LogEventType)
                        && (string.IsNullOrEmpty(searchModel.Message) || (p.Message ?? string.Empty).Contains(searchModel.Message)))
                    .OrderByDescending(p => p.LogDateTime).ToList();
            }
        }

        public List<LogModel> GetDistinctLogs()
        {
            lock (m_store.Lock)
            {
                return m_store.Logs.GroupBy(p => p.Message).Select(p => p.First()).ToList();
            }
        }

        public ProcessQueue GetNextJob()
        {
            lock (m_store.Lock)
            {
                var job = m_store.Queue.Where(p => p.Status == "Queued").OrderByDescending(p => p.Priority).ThenBy(p => p.QueueId).FirstOrDefault();
                if (job != null)
                {
                    job.Status = "Running";
                    job.Running = DateTime.Now;
                }
                return job;
            }
        }

        public int InsertProcessQueue(ProcessQueue processQueue)
        {
            return m_store.InsertProcessQueue(processQueue);
        }

        public bool UpdateProcessQueue(ProcessQueue processQueue)
        {
            lock (m_store.Lock)
            {
                var index = m_store.Queue.FindIndex(p => p.QueueId == processQueue.QueueId);
                if (index >= 0)
                {
                    m_store.Queue[index] = processQueue;
                }
                return index >= 0;
            }
        }

        public bool DeleteProcessQueue(ProcessQueue processQueue)
        {
            lock (m_store.Lock)
            {
                return m_store.Queue.RemoveAll(p => p.QueueId == processQueue.QueueId) > 0;
            }
        }

        public void FixIncompleteQueues()
        {
            lock (m_store.Lock)
            {
                foreach (var job in m_store.Queue.Where(p => p.Status == "Running"))
                {
                    job.Status = "Queued";
                    job.Running = null;
                }
            }
        }

        public string GetServiceStatus(string serviceName)
        {
            return SIServerHost.ServiceNames.Contains(serviceName) ? "Running" : "Unknown";
        }

        public Dictionary<string, string> GetAgentEventTypeExcluedList()
        {
            return new Dictionary<string, string>();
        }

        public LoginMaintenanceMessage GetLoginMaintenanceMessage(string databaseGuid)
        {
            return null;
        }

        public Property GetPropertyInfo(string propertyId)
        {
            return m_store.Properties.FirstOrDefault(p => p.Id == propertyId);
        }

        public List<ExportDataInfo> GetExportTypeList(string module, string propertyId)
        {
            return new List<ExportDataInfo>();
        }

        public string ExportData(string module, string propertyId, string interfaceId)
        {
            return m_store.Enqueue("ExportData", string.Format("{0};{1};{2}", module, propertyId, interfaceId));
        }

        public string SayHello(string name)
        {
            return string.Format("Hello, {0}!", name);
        }

        public InterfaceOptionSetSettingList GetInterfaceOptionSet(string fullInterfaceName)
        {
            return new InterfaceOptionSetSettingList
            {
                InterfaceOptionSetSettings = m_store.OptionSets.InterfaceOptionSetSettings.Where(p => p.InterfaceName == fullInterfaceName).ToList()
            };
        }

        private static ImportServiceResult Queued(string sessionId)
        {
            return new ImportServiceResult { Success = true, Message = sessionId };
        }

        #region Task-based operations (not answered under Mono)

        public Task<ImportInterface> GetImportInterfaceAsync(string fullInterfaceName)
        {
            return Task.FromResult(GetImportInterface(fullInterfaceName));
        }

        public Task<ImportServiceResult> ImportTksAsync(int hierarchyId, int databaseId, string interfaceName, DateTime fromDate, DateTime? toDate)
        {
            return Task.FromResult(ImportTks(hierarchyId, databaseId, interfaceName, fromDate, toDate));
        }

        public Task<ImportServiceResult> ImportOnDemandAsync(int hierarchyId, string databaseName, string interfaceName, DateTime fromDate, DateTime? toDate)
        {
            return Task.FromResult(ImportOnDemand(hierarchyId, databaseName, interfaceName, fromDate, toDate));
        }

        public Task InsertLogAsync(LogModel logModel)
        {
            InsertLog(logModel);
            return Task.FromResult(0);
        }

        public Task<List<LogModel>> SearchLogsAsync(LogSearchModel searchModel)
        {
            return Task.FromResult(SearchLogs(searchModel));
        }

        public Task<List<LogModel>> SearchLogsAllAsync(LogSearchModel searchModel)
        {
            return Task.FromResult(SearchLogsAll(searchModel));
        }

        public Task<ProcessQueue> GetNextJobAsync()
        {
            return Task.FromResult(GetNextJob());
        }

        public Task<bool> UpdateProcessQueueAsync(ProcessQueue processQueue)
        {
            return Task.FromResult(UpdateProcessQueue(processQueue));
        }

        public Task<int> InsertProcessQueueAsync(ProcessQueue processQueue)
        {
            return Task.FromResult(InsertProcessQueue(processQueue));
        }

        public Task<bool> DeleteProcessQueueAsync(ProcessQueue processQueue)
        {
            return Task.FromResult(DeleteProcessQueue(processQueue));
        }

        public Task<string> GetServiceStatusAsync(string serviceName)
        {
            return Task.FromResult(GetServiceStatus(serviceName));
        }

        public Task<Dictionary<string, string>> GetAgentEventTypeExcluedListAsync()
        {
            return Task.FromResult(GetAgentEventTypeExcluedList());
        }

        public Task<LoginMaintenanceMessage> GetLoginMaintenanceMessageAsync(string databaseGuid)
        {
            return Task.FromResult(GetLoginMaintenanceMessage(databaseGuid));
        }

        public Task<bool> IsImportProcessCompleteAsync(string sessionId)
        {
            return Task.FromResult(IsImportProcessComplete(sessionId));
        }

        public Task<string> ImportDataAsync(string propertyId, string interfaceName, int departmentId, DateTime fromDate, DateTime toDate)
        {
            return Task.FromResult(ImportData(propertyId, interfaceName, departmentId, fromDate, toDate));
        }

        public Task<Property> GetPropertyInfoAsync(string propertyId)
        {
            return Task.FromResult(GetPropertyInfo(propertyId));
        }

        public Task<List<LogModel>> GetDistinctLogsAsync()
        {
            return Task.FromResult(GetDistinctLogs());
        }

        public Task FixIncompleteQueuesAsync()
        {
            FixIncompleteQueues();
            return Task.FromResult(0);
        }

        public Task<List<ExportDataInfo>> GetExportTypeListAsync(string module, string propertyId)
        {
            return Task.FromResult(GetExportTypeList(module, propertyId));
        }

        public Task<string> ExportDataAsync(string module, string propertyId, string interfaceId)
        {
            return Task.FromResult(ExportData(module, propertyId, interfaceId));
        }

        public Task<string> SayHelloAsync(string name)
        {
            return Task.FromResult(SayHello(name));
        }

        public Task<InterfaceOptionSetSettingList> GetInterfaceOptionSetAsync(string fullInterfaceName)
        {
            return Task.FromResult(GetInterfaceOptionSet(fullInterfaceName));
        }

        #endregion
    }
}
