namespace fensaren.Integration.SIServiceReference
{
    using System;
    using System.Collections.Generic;
    using fensaren.Integration.DTO.Imports;
    using fensaren.Integration.DTO.Logs;
    using fensaren.Integration.DTO.MessageQueue;
    using fensaren.Integration.DTO.Security;
    using fensaren.Integration.DTO.ArchiveService;
    using fensaren.Integration.DTO.Imports.InterfaceOptionSet;

    public class SystemIntegrationServiceChannel
    {
        public SIService.ISystemIntegrationService GetSystemIntegrationServiceChannel(string endPointAddress)
        {
            System.ServiceModel.BasicHttpBinding binding = new System.ServiceModel.BasicHttpBinding();
            System.ServiceModel.EndpointAddress address = new System.ServiceModel.EndpointAddress(endPointAddress);
            System.ServiceModel.ChannelFactory<SIService.ISystemIntegrationService> factory = new System.ServiceModel.ChannelFactory<SIService.ISystemIntegrationService>(binding, address);
            return CreateChannel(factory);
        }

        public SIService.ILocalFileWebService GetLocalFileServiceChannel(string endPointAddress)
        {
            System.ServiceModel.BasicHttpBinding binding = new System.ServiceModel.BasicHttpBinding();
            System.ServiceModel.EndpointAddress address = new System.ServiceModel.EndpointAddress(endPointAddress);
            System.ServiceModel.ChannelFactory<SIService.ILocalFileWebService> factory = new System.ServiceModel.ChannelFactory<SIService.ILocalFileWebService>(binding, address);
            return CreateChannel(factory);
        }

        public SIService.ITaskScheduleService GetTaskScheduleServiceChannel(string endPointAddress)
        {
            System.ServiceModel.BasicHttpBinding binding = new System.ServiceModel.BasicHttpBinding();
            System.ServiceModel.EndpointAddress address = new System.ServiceModel.EndpointAddress(endPointAddress);
            System.ServiceModel.ChannelFactory<SIService.ITaskScheduleService> factory = new System.ServiceModel.ChannelFactory<SIService.ITaskScheduleService>(binding, address);
            return CreateChannel(factory);
        }

        public SIService.IAgentInstructionWebService GetAgentInstructionWebServiceChannel(string endPointAddress)
        {
            System.ServiceModel.BasicHttpBinding binding = new System.ServiceModel.BasicHttpBinding();
            System.ServiceModel.EndpointAddress address = new System.ServiceModel.EndpointAddress(endPointAddress);
            System.ServiceModel.ChannelFactory<SIService.IAgentInstructionWebService> factory = new System.ServiceModel.ChannelFactory<SIService.IAgentInstructionWebService>(binding, address);
            return CreateChannel(factory);
        }

        /// <summary>
        /// Creates a channel of the factory; the factory is closed with the channel, its only user.
        /// </summary>
        private static T CreateChannel<T>(System.ServiceModel.ChannelFactory<T> factory)
        {
            T channel = factory.CreateChannel();
            // closing the factory closes the channel again: close it once only
            ((System.ServiceModel.ICommunicationObject)channel).Closed += (sender, e) =>
            {
                if (factory.State == System.ServiceModel.CommunicationState.Opened)
                {
                    factory.Close();
                }
            };
            return channel;
        }
    }
}

namespace fensaren.Integration.SIServiceReference.SIService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SystemIntegrationServiceClient : System.ServiceModel.ClientBase<ISystemIntegrationService>, ISystemIntegrationService
    {

        public SystemIntegrationServiceClient()
        {
        }

        public SystemIntegrationServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public SystemIntegrationServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public SystemIntegrationServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public SystemIntegrationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }
        
        public fensaren.Integration.DTO.Settings.ImportInterface GetImportInterface(string fullInterfaceName)
        {
            return base.Channel.GetImportInterface(fullInterfaceName);
        }

        public System.Threading.Tasks.Task<fensaren.Integration.DTO.Settings.ImportInterface> GetImportInterfaceAsync(string fullInterfaceName)
        {
            return base.Channel.GetImportInterfaceAsync(fullInterfaceName);
        }

        public fensaren.Integration.DTO.Imports.ImportServiceResult ImportTks(int hierarchyId, int databaseId, string interfaceName, System.DateTime fromDate, System.Nullable<System.DateTime> toDate)
        {
            return base.Channel.ImportTks(hierarchyId, databaseId, interfaceName, fromDate, toDate);
        }

        public System.Threading.Tasks.Task<fensaren.Integration.DTO.Imports.ImportServiceResult> ImportTksAsync(int hierarchyId, int databaseId, string interfaceName, System.DateTime fromDate, System.Nullable<System.DateTime> toDate)
        {
            return base.Channel.ImportTksAsync(hierarchyId, databaseId, interfaceName, fromDate, toDate);
        }

        public fensaren.Integration.DTO.Imports.ImportServiceResult ImportOnDemand(int hierarchyId, string databaseName, string interfaceName, System.DateTime fromDate, System.Nullable<System.DateTime> toDate)
        {
            return base.Channel.ImportOnDemand(hierarchyId, databaseName, interfaceName, fromDate, toDate);
        }

        public System.Threading.Tasks.Task<fensaren.Integration.DTO.Imports.ImportServiceResult> ImportOnDemandAsync(int hierarchyId, string databaseName, string interfaceName, System.DateTime fromDate, System.Nullable<System.DateTime> toDate)
        {
            return base.Channel.ImportOnDemandAsync(hierarchyId, databaseName, interfaceName, fromDate, toDate);
        }

        public void InsertLog(fensaren.Integration.DTO.Logs.LogModel logModel)
        {
            base.Channel.InsertLog(logModel);
        }

        public System.Threading.Tasks.Task InsertLogAsync(fensaren.Integration.DTO.Logs.LogModel logModel)
        {
            return base.Channel.InsertLogAsync(logModel);
        }

        public System.Collections.Generic.List<fensaren.Integration.DTO.Logs.LogModel> SearchLogs(fensaren.Integration.DTO.Logs.LogSearchModel searchModel)
        {
            return base.Channel.SearchLogs(searchModel);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<fensaren.Integration.DTO.Logs.LogModel>> SearchLogsAsync(fensaren.Integration.DTO.Logs.LogSearchModel searchModel)
        {
            return base.Channel.SearchLogsAsync(searchModel);
        }

        public System.Collections.Generic.List<fensaren.Integration.DTO.Logs.LogModel> SearchLogsAll(fensaren.Integration.DTO.Logs.LogSearchModel searchModel)
        {
            return base.Channel.SearchLogsAll(searchModel);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<fensaren.Integration.DTO.Logs.LogModel>> SearchLogsAllAsync(fensaren.Integration.DTO.Logs.LogSearchModel searchModel)
        {
            return base.Channel.SearchLogsAllAsync(searchModel);
        }

        public fensaren.Integration.DTO.MessageQueue.ProcessQueue GetNextJob()
        {
            return base.Channel.GetNextJob();
        }

        public System.Threading.Tasks.Task<fensaren.Integration.DTO.MessageQueue.ProcessQueue> GetNextJobAsync()
        {
            return base.Channel.GetNextJobAsync();
        }

        public bool UpdateProcessQueue(fensaren.Integration.DTO.MessageQueue.ProcessQueue processQueue)
        {
            return base.Channel.UpdateProcessQueue(processQueue);
        }

        public System.Threading.Tasks.Task<bool> UpdateProcessQueueAsync(fensaren.Integration.DTO.MessageQueue.ProcessQueue processQueue)
        {
            return base.Channel.UpdateProcessQueueAsync(processQueue);
        }

        public int InsertProcessQueue(fensaren.Integration.DTO.MessageQueue.ProcessQueue processQueue)
        {
            return base.Channel.InsertProcessQueue(processQueue);
        }

        public System.Threading.Tasks.Task<int> InsertProcessQueueAsync(fensaren.Integration.DTO.MessageQueue.ProcessQueue processQueue)
        {
            return base.Channel.InsertProcessQueueAsync(processQueue);
        }
        
        public bool DeleteProcessQueue(fensaren.Integration.DTO.MessageQueue.ProcessQueue processQueue)
        {
            return base.Channel.DeleteProcessQueue(processQueue);
        }

        public System.Threading.Tasks.Task<bool> DeleteProcessQueueAsync(fensaren.Integration.DTO.MessageQueue.ProcessQueue processQueue)
        {
            return base.Channel.DeleteProcessQueueAsync(processQueue);
        }

        public string GetServiceStatus(string serviceName)
        {
            return base.Channel.GetServiceStatus(serviceName);
        }

        public System.Threading.Tasks.Task<string> GetServiceStatusAsync(string serviceName)
        {
            return base.Channel.GetServiceStatusAsync(serviceName);
        }
        
        public System.Collections.Generic.Dictionary<string, string> GetAgentEventTypeExcluedList()
        {
            return base.Channel.GetAgentEventTypeExcluedList();
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetAgentEventTypeExcluedListAsync()
        {
            return base.Channel.GetAgentEventTypeExcluedListAsync();
        }

        public fensaren.Integration.DTO.Security.LoginMaintenanceMessage GetLoginMaintenanceMessage(string databaseGuid)
        {
            return base.Channel.GetLoginMaintenanceMessage(databaseGuid);
        }

        public System.Threading.Tasks.Task<fensaren.Integration.DTO.Security.LoginMaintenanceMessage> GetLoginMaintenanceMessageAsync(string databaseGuid)
        {
            return base.Channel.GetLoginMaintenanceMessageAsync(databaseGuid);
        }

        public bool IsImportProcessComplete(string sessionId)
        {
            return base.Channel.IsImportProcessComplete(sessionId);
        }

        public System.Threading.Tasks.Task<bool> IsImportProcessCompleteAsync(string sessionId)
        {
            return base.Channel.IsImportProcessCompleteAsync(sessionId);
        }

        public string ImportData(string propertyId, string interfaceName, int departmentId, System.DateTime fromDate, System.DateTime toDate)
        {
            return base.Channel.ImportData(propertyId, interfaceName, departmentId, fromDate, toDate);
        }

        public System.Threading.Tasks.Task<string> ImportDataAsync(string propertyId, string interfaceName, int departmentId, System.DateTime fromDate, System.DateTime toDate)
        {
            return base.Channel.ImportDataAsync(propertyId, interfaceName, departmentId, fromDate, toDate);
        }

        public System.Collections.Generic.List<fensaren.Integration.DTO.Logs.LogModel> GetDistinctLogs()
        {
            return base.Channel.GetDistinctLogs();
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<fensaren.Integration.DTO.Logs.LogModel>> GetDistinctLogsAsync()
        {
            return base.Channel.GetDistinctLogsAsync();
        }

        public fensaren.Integration.DTO.Settings.Property GetPropertyInfo(string propertyId)
        {
            return base.Channel.GetPropertyInfo(propertyId);
        }

        public System.Threading.Tasks.Task<fensaren.Integration.DTO.Settings.Property> GetPropertyInfoAsync(string propertyId)
        {
            return base.Channel.GetPropertyInfoAsync(propertyId);
        }
        
        public void FixIncompleteQueues()
        {
            base.Channel.FixIncompleteQueues();
        }
        
        public System.Threading.Tasks.Task FixIncompleteQueuesAsync()
        {
            return base.Channel.FixIncompleteQueuesAsync();
        }

        /// <summary>
        /// To get export list by module for archive service.
        /// </summary>
        /// <returns>returns list of export data info</returns>
        public System.Collections.Generic.List<fensaren.Integration.DTO.ArchiveService.ExportDataInfo> GetExportTypeList(string module, string propertyId)
        {
            return base.Channel.GetExportTypeList(module, propertyId);
        }

        /// <summary>
        /// To get export list by module for archive service.
        /// </summary>
        /// <returns>returns list of export data info</returns> 
        public System.Threading.Tasks.Task<System.Collections.Generic.List<fensaren.Integration.DTO.ArchiveService.ExportDataInfo>> GetExportTypeListAsync(string module, string propertyId)
        {
            return base.Channel.GetExportTypeListAsync(module, propertyId);
        }

        public string ExportData(string module, string propertyId, string interfaceId)
        {
            return base.Channel.ExportData(module, propertyId, interfaceId);
        }

        public System.Threading.Tasks.Task<string> ExportDataAsync(string module, string propertyId, string interfaceId)
        {
            return base.Channel.ExportDataAsync(module, propertyId, interfaceId);
        }

        public string SayHello(string name)
        {
            return base.Channel.SayHello(name);
        }

        public System.Threading.Tasks.Task<string> SayHelloAsync(string name)
        {
            return base.Channel.SayHelloAsync(name);
        }


        public fensaren.Integration.DTO.Imports.InterfaceOptionSet.InterfaceOptionSetSettingList GetInterfaceOptionSet(string fullInterfaceName)
        {
            return base.Channel.GetInterfaceOptionSet(fullInterfaceName);
        }

        public System.Threading.Tasks.Task<fensaren.Integration.DTO.Imports.InterfaceOptionSet.InterfaceOptionSetSettingList> GetInterfaceOptionSetAsync(string fullInterfaceName)
        {
            return base.Channel.GetInterfaceOptionSetAsync(fullInterfaceName);
        }
    }
}
