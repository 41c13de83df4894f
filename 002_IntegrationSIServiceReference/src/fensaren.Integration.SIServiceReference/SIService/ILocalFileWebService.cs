namespace fensaren.Integration.SIServiceReference.SIService {
    using fensaren.Integration.DTO.ArchiveService;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SIService.ILocalFileWebService")]
    public interface ILocalFileWebService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/GetDirectoryContent", ReplyAction="http://tempuri.org/ILocalFileWebService/GetDirectoryContentResponse")]
        fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileListResponseInfo GetDirectoryContent(fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileListRequestInfo requestInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/GetDirectoryContent", ReplyAction="http://tempuri.org/ILocalFileWebService/GetDirectoryContentResponse")]
        System.Threading.Tasks.Task<fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileListResponseInfo> GetDirectoryContentAsync(fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileListRequestInfo requestInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/DeleteLocalFiles", ReplyAction="http://tempuri.org/ILocalFileWebService/DeleteLocalFilesResponse")]
        fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileListResponseInfo DeleteLocalFiles(fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileDeleteRequestInfo requestInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/DeleteLocalFiles", ReplyAction="http://tempuri.org/ILocalFileWebService/DeleteLocalFilesResponse")]
        System.Threading.Tasks.Task<fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileListResponseInfo> DeleteLocalFilesAsync(fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileDeleteRequestInfo requestInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/CopyFilesTo", ReplyAction="http://tempuri.org/ILocalFileWebService/CopyFilesToResponse")]
        fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileListResponseInfo CopyFilesTo(fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileCopyRequestInfo requestInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/CopyFilesTo", ReplyAction="http://tempuri.org/ILocalFileWebService/CopyFilesToResponse")]
        System.Threading.Tasks.Task<fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileListResponseInfo> CopyFilesToAsync(fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileCopyRequestInfo requestInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/DownloadFile", ReplyAction="http://tempuri.org/ILocalFileWebService/DownloadFileResponse")]
        fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileDownloadResponseInfo DownloadFile(fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileDownloadRequestInfo requestInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/DownloadFile", ReplyAction="http://tempuri.org/ILocalFileWebService/DownloadFileResponse")]
        System.Threading.Tasks.Task<fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileDownloadResponseInfo> DownloadFileAsync(fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileDownloadRequestInfo requestInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/DownloadFileStream", ReplyAction="http://tempuri.org/ILocalFileWebService/DownloadFileStreamResponse")]
        System.IO.FileStream DownloadFileStream(string filePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/DownloadFileStream", ReplyAction="http://tempuri.org/ILocalFileWebService/DownloadFileStreamResponse")]
        System.Threading.Tasks.Task<System.IO.FileStream> DownloadFileStreamAsync(string filePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/StoreFile", ReplyAction="http://tempuri.org/ILocalFileWebService/StoreFileResponse")]
        bool StoreFile(int databaseId, int hierarchyId, System.IO.MemoryStream memoryStream, string sessionId, string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/StoreFile", ReplyAction="http://tempuri.org/ILocalFileWebService/StoreFileResponse")]
        System.Threading.Tasks.Task<bool> StoreFileAsync(int databaseId, int hierarchyId, System.IO.MemoryStream memoryStream, string sessionId, string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/StoreFileWithProperty", ReplyAction="http://tempuri.org/ILocalFileWebService/StoreFileWithPropertyResponse")]
        bool StoreFileWithProperty(string propertyId, System.IO.MemoryStream memoryStream, string sessionId, string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/StoreFileWithProperty", ReplyAction="http://tempuri.org/ILocalFileWebService/StoreFileWithPropertyResponse")]
        System.Threading.Tasks.Task<bool> StoreFileWithPropertyAsync(string propertyId, System.IO.MemoryStream memoryStream, string sessionId, string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/LoadFile", ReplyAction="http://tempuri.org/ILocalFileWebService/LoadFileResponse")]
        System.IO.MemoryStream LoadFile(string folder, string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/LoadFile", ReplyAction="http://tempuri.org/ILocalFileWebService/LoadFileResponse")]
        System.Threading.Tasks.Task<System.IO.MemoryStream> LoadFileAsync(string folder, string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/LoadFileMemoryStream", ReplyAction="http://tempuri.org/ILocalFileWebService/LoadFileMemoryStreamResponse")]
        System.IO.MemoryStream LoadFileMemoryStream(string filePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/LoadFileMemoryStream", ReplyAction="http://tempuri.org/ILocalFileWebService/LoadFileMemoryStreamResponse")]
        System.Threading.Tasks.Task<System.IO.MemoryStream> LoadFileMemoryStreamAsync(string filePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/GetFileList", ReplyAction="http://tempuri.org/ILocalFileWebService/GetFileListResponse")]
        System.Collections.Generic.List<string> GetFileList(string folder, string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/GetFileList", ReplyAction="http://tempuri.org/ILocalFileWebService/GetFileListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetFileListAsync(string folder, string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/LoadFileStream", ReplyAction="http://tempuri.org/ILocalFileWebService/LoadFileStreamResponse")]
        DownloadResponse LoadFileStream(DownloadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/LoadFileStream", ReplyAction="http://tempuri.org/ILocalFileWebService/LoadFileStreamResponse")]
        System.Threading.Tasks.Task<DownloadResponse> LoadFileStreamAsync(DownloadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/StoreFileToInbox", ReplyAction="http://tempuri.org/ILocalFileWebService/StoreFileToInboxResponse")]
        UploadResponse StoreFileToInbox(UploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/StoreFileToInbox", ReplyAction="http://tempuri.org/ILocalFileWebService/StoreFileToInboxResponse")]
        System.Threading.Tasks.Task<UploadResponse> StoreFileToInboxAsync(UploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/ArchiveFileAndQueueForImport", ReplyAction="http://tempuri.org/ILocalFileWebService/ArchiveFileAndQueueForImportResponse")]
        UploadResponse ArchiveFileAndQueueForImport(UploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/ArchiveFileAndQueueForImport", ReplyAction="http://tempuri.org/ILocalFileWebService/ArchiveFileAndQueueForImportResponse" +
            "")]
        System.Threading.Tasks.Task<UploadResponse> ArchiveFileAndQueueForImportAsync(UploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/DownloadExportData", ReplyAction="http://tempuri.org/ILocalFileWebService/DownloadExportDataResponse")]
        fensaren.Integration.DTO.ArchiveService.ExportDataInfo DownloadExportData(string propertyId, string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILocalFileWebService/DownloadExportData", ReplyAction="http://tempuri.org/ILocalFileWebService/DownloadExportDataResponse")]
        System.Threading.Tasks.Task<fensaren.Integration.DTO.ArchiveService.ExportDataInfo> DownloadExportDataAsync(string propertyId, string sessionId);
    }
}
