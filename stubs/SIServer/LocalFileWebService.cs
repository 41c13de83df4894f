// Stand-in for the integration (SI) services, which are not part of Back end: see SIServerHost.cs.
namespace SIServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using fensaren.Integration.DTO.ArchiveService;
    using fensaren.Integration.DTO.ArchiveService.ObjectContainers;
    using fensaren.Integration.DTO.ArchiveService.Objects;
    using fensaren.Integration.SIServiceReference.SIService;

    /// <summary>
    /// The server's files, in folder/files: a session's files in files/(session id)/, uploads for a property's
    /// inbox in files/Inbox/(property id)/, files archived for import in files/Archive/(property id)/.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.Single)]
    public class LocalFileWebService : ILocalFileWebService
    {
        private readonly SIStore m_store;

        public LocalFileWebService(SIStore store)
        {
            m_store = store;
        }

        public LocalFileListResponseInfo GetDirectoryContent(LocalFileListRequestInfo requestInfo)
        {
            var response = new LocalFileListResponseInfo { HotelInfo = requestInfo.HotelInfo ?? new HotelInfoItem(), IsDone = true };
            foreach (var request in requestInfo.FileSystemRequests)
            {
                var path = m_store.FilePath(request.FileLocation);
                var files = Directory.Exists(path) ? new DirectoryInfo(path).GetFiles() : new[] { new FileInfo(path) };
                response.HotelInfo.InboxFiles.AddRange(files.Select(p => SIStore.FileItem(p, false)));
            }
            return response;
        }

        public LocalFileListResponseInfo DeleteLocalFiles(LocalFileDeleteRequestInfo requestInfo)
        {
            foreach (var request in requestInfo.FileSystemRequests)
            {
                File.Delete(m_store.FilePath(request.FileLocation));
                SIStore.Print("LocalFile", "deleted " + request.FileLocation);
            }
            return GetDirectoryContent(requestInfo.FileListRequestInfo);
        }

        public LocalFileListResponseInfo CopyFilesTo(LocalFileCopyRequestInfo requestInfo)
        {
            var destination = Directory.CreateDirectory(m_store.FilePath(requestInfo.FileListRequestInfo.FileSystemRequests.First().FileLocation)).FullName;
            foreach (var request in requestInfo.FileSystemRequests)
            {
                var source = m_store.FilePath(request.FileLocation);
                var fileName = requestInfo.PrefixWithSessionId ? requestInfo.SessionId + "_" + Path.GetFileName(source) : Path.GetFileName(source);
                File.Copy(source, Path.Combine(destination, fileName), true);
            }
            return GetDirectoryContent(requestInfo.FileListRequestInfo);
        }

        public LocalFileDownloadResponseInfo DownloadFile(LocalFileDownloadRequestInfo requestInfo)
        {
            return new LocalFileDownloadResponseInfo
            {
                FileInfo = SIStore.FileItem(new FileInfo(m_store.FilePath(requestInfo.FileSystemRequest.FileLocation)), true),
                IsDone = true
            };
        }

        public FileStream DownloadFileStream(string filePath)
        {
            return File.OpenRead(m_store.FilePath(filePath));
        }

        public bool StoreFile(int databaseId, int hierarchyId, MemoryStream memoryStream, string sessionId, string fileName)
        {
            return Store(memoryStream, m_store.FilePath(sessionId, fileName));
        }

        public bool StoreFileWithProperty(string propertyId, MemoryStream memoryStream, string sessionId, string fileName)
        {
            return Store(memoryStream, m_store.FilePath(sessionId, fileName));
        }

        public MemoryStream LoadFile(string folder, string sessionId)
        {
            return new MemoryStream(File.ReadAllBytes(m_store.FilePath(sessionId, folder)));
        }

        public MemoryStream LoadFileMemoryStream(string filePath)
        {
            return new MemoryStream(File.ReadAllBytes(m_store.FilePath(filePath)));
        }

        public List<string> GetFileList(string folder, string sessionId)
        {
            var path = m_store.FilePath(sessionId, folder);
            return Directory.Exists(path) ? Directory.GetFiles(path).Select(Path.GetFileName).OrderBy(p => p).ToList() : new List<string>();
        }

        public DownloadResponse LoadFileStream(DownloadRequest request)
        {
            return new DownloadResponse { Stream = LoadFile(request.Folder, request.SessionId) };
        }

        public UploadResponse StoreFileToInbox(UploadRequest request)
        {
            return new UploadResponse { UploadSucceeded = Store(request.Stream, m_store.FilePath("Inbox", request.PropertyId, request.FileName)) };
        }

        public UploadResponse ArchiveFileAndQueueForImport(UploadRequest request)
        {
            var path = m_store.FilePath("Archive", request.PropertyId, request.FileName);
            var stored = Store(request.Stream, path);
            if (stored)
            {
                m_store.Enqueue("Import", string.Format("{0};{1};{2}", request.PropertyId, request.InterfaceName, path));
            }
            return new UploadResponse { UploadSucceeded = stored };
        }

        public ExportDataInfo DownloadExportData(string propertyId, string sessionId)
        {
            var folder = m_store.FilePath(sessionId);
            var file = Directory.Exists(folder) ? new DirectoryInfo(folder).GetFiles().FirstOrDefault() : null;
            return file == null ? null : new ExportDataInfo
            {
                FileName = file.Name,
                FullName = file.FullName,
                FileExtension = file.Extension,
                ExportName = Path.GetFileNameWithoutExtension(file.Name)
            };
        }

        private static bool Store(Stream stream, string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var file = File.Create(path))
            {
                stream.CopyTo(file);
            }
            SIStore.Print("LocalFile", string.Format("stored {0} ({1} bytes)", path, new FileInfo(path).Length));
            return true;
        }

        #region Task-based operations (not answered under Mono)

        public Task<LocalFileListResponseInfo> GetDirectoryContentAsync(LocalFileListRequestInfo requestInfo)
        {
            return Task.FromResult(GetDirectoryContent(requestInfo));
        }

        public Task<LocalFileListResponseInfo> DeleteLocalFilesAsync(LocalFileDeleteRequestInfo requestInfo)
        {
            return Task.FromResult(DeleteLocalFiles(requestInfo));
        }

        public Task<LocalFileListResponseInfo> CopyFilesToAsync(LocalFileCopyRequestInfo requestInfo)
        {
            return Task.FromResult(CopyFilesTo(requestInfo));
        }

        public Task<LocalFileDownloadResponseInfo> DownloadFileAsync(LocalFileDownloadRequestInfo requestInfo)
        {
            return Task.FromResult(DownloadFile(requestInfo));
        }

        public Task<FileStream> DownloadFileStreamAsync(string filePath)
        {
            return Task.FromResult(DownloadFileStream(filePath));
        }

        public Task<bool> StoreFileAsync(int databaseId, int hierarchyId, MemoryStream memoryStream, string sessionId, string fileName)
        {
            return Task.FromResult(StoreFile(databaseId, hierarchyId, memoryStream, sessionId, fileName));
        }

        public Task<bool> StoreFileWithPropertyAsync(string propertyId, MemoryStream memoryStream, string sessionId, string fileName)
        {
            return Task.FromResult(StoreFileWithProperty(propertyId, memoryStream, sessionId, fileName));
        }

        public Task<MemoryStream> LoadFileAsync(string folder, string sessionId)
        {
            return Task.FromResult(LoadFile(folder, sessionId));
        }

        public Task<MemoryStream> LoadFileMemoryStreamAsync(string filePath)
        {
            return Task.FromResult(LoadFileMemoryStream(filePath));
        }

        public Task<List<string>> GetFileListAsync(string folder, string sessionId)
        {
            return Task.FromResult(GetFileList(folder, sessionId));
        }

        public Task<DownloadResponse> LoadFileStreamAsync(DownloadRequest request)
        {
            return Task.FromResult(LoadFileStream(request));
        }

        public Task<UploadResponse> StoreFileToInboxAsync(UploadRequest request)
        {
            return Task.FromResult(StoreFileToInbox(request));
        }

        public Task<UploadResponse> ArchiveFileAndQueueForImportAsync(UploadRequest request)
        {
            return Task.FromResult(ArchiveFileAndQueueForImport(request));
        }

        public Task<ExportDataInfo> DownloadExportDataAsync(string propertyId, string sessionId)
        {
            return Task.FromResult(DownloadExportData(propertyId, sessionId));
        }

        #endregion
    }
}
