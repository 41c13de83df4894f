namespace fensaren.Integration.SIServiceReference.SIService
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AgentInstructionWebServiceClient : System.ServiceModel.ClientBase<IAgentInstructionWebService>, IAgentInstructionWebService
    {

        public AgentInstructionWebServiceClient()
        {
        }

        public AgentInstructionWebServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public AgentInstructionWebServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public AgentInstructionWebServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public AgentInstructionWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }
        
        public fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileListResponseInfo GetRemoteFileList(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileListRequestInfo requestInfo)
        {
            return base.Channel.GetRemoteFileList(requestInfo);
        }
        
        public System.Threading.Tasks.Task<fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileListResponseInfo> GetRemoteFileListAsync(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileListRequestInfo requestInfo)
        {
            return base.Channel.GetRemoteFileListAsync(requestInfo);
        }
        
        public fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileDownloadRepsonseInfo DownloadRemoteFiles(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileDownloadRequestInfo requestInfo)
        {
            return base.Channel.DownloadRemoteFiles(requestInfo);
        }
        
        public System.Threading.Tasks.Task<fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileDownloadRepsonseInfo> DownloadRemoteFilesAsync(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileDownloadRequestInfo requestInfo)
        {
            return base.Channel.DownloadRemoteFilesAsync(requestInfo);
        }
        
        public fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileDeleteResponseInfo DeleteRemoteFiles(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileDeleteRequestInfo requestInfo)
        {
            return base.Channel.DeleteRemoteFiles(requestInfo);
        }
        
        public System.Threading.Tasks.Task<fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileDeleteResponseInfo> DeleteRemoteFilesAsync(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileDeleteRequestInfo requestInfo)
        {
            return base.Channel.DeleteRemoteFilesAsync(requestInfo);
        }
        
        public fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileListResponseInfo GetAgentOutboxList(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileListRequestInfo requestInfo)
        {
            return base.Channel.GetAgentOutboxList(requestInfo);
        }
        
        public System.Threading.Tasks.Task<fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileListResponseInfo> GetAgentOutboxListAsync(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileListRequestInfo requestInfo)
        {
            return base.Channel.GetAgentOutboxListAsync(requestInfo);
        }
        
        public fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileListResponseInfo DownloadAgentOutboxFiles(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileDownloadRequestInfo requestInfo)
        {
            return base.Channel.DownloadAgentOutboxFiles(requestInfo);
        }
        
        public System.Threading.Tasks.Task<fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileListResponseInfo> DownloadAgentOutboxFilesAsync(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileDownloadRequestInfo requestInfo)
        {
            return base.Channel.DownloadAgentOutboxFilesAsync(requestInfo);
        }
    }
}
