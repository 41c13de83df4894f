// Stand-in for the integration (SI) services, which are not part of Back end: see SIServerHost.cs.
namespace SIServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using fensaren.Integration.DTO.ArchiveService.ObjectContainers;
    using fensaren.Integration.DTO.ArchiveService.Objects;
    using fensaren.Integration.SIServiceReference.SIService;

    /// <summary>
    /// The files of an agent, in folder/agent (its outbox in folder/agent/Outbox): listed, deleted and
    /// downloaded into the server's files, in files/Inbox/(hotel id)/.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.Single)]
    public class AgentInstructionWebService : IAgentInstructionWebService
    {
        private readonly SIStore m_store;

        public AgentInstructionWebService(SIStore store)
        {
            m_store = store;
        }

        public AgentFileListResponseInfo GetRemoteFileList(AgentFileListRequestInfo requestInfo)
        {
            var response = Respond(new AgentFileListResponseInfo(), requestInfo);
            var folder = new DirectoryInfo(AgentPath(requestInfo.FileLocation));
            if (folder.Exists)
            {
                response.InstructionResponseInfo.InstructionResponseDetail.AddRange(folder.GetFileSystemInfos().OrderBy(p => p.Name).Select(Detail));
            }
            return response;
        }

        public AgentFileListResponseInfo GetAgentOutboxList(AgentFileListRequestInfo requestInfo)
        {
            requestInfo.FileLocation = Path.Combine("Outbox", requestInfo.FileLocation ?? string.Empty);
            return GetRemoteFileList(requestInfo);
        }

        public AgentFileDownloadRepsonseInfo DownloadRemoteFiles(AgentFileDownloadRequestInfo requestInfo)
        {
            var response = Respond(new AgentFileDownloadRepsonseInfo(), requestInfo);
            foreach (var request in requestInfo.FileSystems)
            {
                response.InstructionResponseInfo.InstructionResponseDetail.Add(Detail(new FileInfo(Download(requestInfo, request.FileLocation))));
            }
            return response;
        }

        public LocalFileListResponseInfo DownloadAgentOutboxFiles(AgentFileDownloadRequestInfo requestInfo)
        {
            var response = new LocalFileListResponseInfo { HotelInfo = requestInfo.HotelInfo, IsDone = true };
            foreach (var request in requestInfo.FileSystems)
            {
                response.HotelInfo.InboxFiles.Add(SIStore.FileItem(new FileInfo(Download(requestInfo, Path.Combine("Outbox", request.FileLocation))), false));
            }
            return response;
        }

        public AgentFileDeleteResponseInfo DeleteRemoteFiles(AgentFileDeleteRequestInfo requestInfo)
        {
            var response = Respond(new AgentFileDeleteResponseInfo(), requestInfo);
            foreach (var request in requestInfo.FileSystems)
            {
                var file = new FileInfo(AgentPath(request.FileLocation));
                var detail = Detail(file);
                var existed = file.Exists;
                if (existed)
                {
                    file.Delete();
                }
                detail.Attributes.Add(new AgentInstructionResponseItemDetailAttribute { AttributeName = "Deleted", AttributeValue = existed ? "true" : "false" });
                response.InstructionResponseInfo.InstructionResponseDetail.Add(detail);
            }
            return response;
        }

        private string AgentPath(string location)
        {
            var root = Path.Combine(m_store.Folder, "agent");
            var path = Path.GetFullPath(Path.Combine(root, (location ?? string.Empty).TrimStart('/', '\\')));
            if (!path.StartsWith(root))
            {
                throw new ArgumentException("The path is outside the files of the agent: " + location);
            }
            return path;
        }

        private string Download(AgentRequestInfo requestInfo, string location)
        {
            var destination = m_store.FilePath("Inbox", requestInfo.HotelInfo.HotelId.ToString(), Path.GetFileName(location));
            Directory.CreateDirectory(Path.GetDirectoryName(destination));
            File.Copy(AgentPath(location), destination, true);
            SIStore.Print("AgentInstruction", string.Format("downloaded {0} to {1}", location, destination));
            return destination;
        }

        private static T Respond<T>(T response, AgentRequestInfo requestInfo) where T : AgentResponseInfo
        {
            response.HotelInfo = requestInfo.HotelInfo;
            response.IsDone = true;
            response.InstructionResponseInfo.IsDone = true;
            response.InstructionResponseInfo.FinishedTime = DateTime.Now;
            return response;
        }

        private static AgentInstructionResponseItemDetail Detail(FileSystemInfo entry)
        {
            var isFolder = entry is DirectoryInfo;
            var detail = new AgentInstructionResponseItemDetail
            {
                ValueString = entry.FullName,
                ResponseItemType = isFolder ? ResponseItemType.FolderInfo : ResponseItemType.FileInfo,
                LineDataType = isFolder ? LineDataType.Folder : LineDataType.File,
                Attributes = new List<AgentInstructionResponseItemDetailAttribute>()
            };
            if (entry.Exists)
            {
                detail.Attributes.Add(new AgentInstructionResponseItemDetailAttribute { AttributeName = "Modified", AttributeValue = entry.LastWriteTime.ToString("s") });
                if (!isFolder)
                {
                    detail.Attributes.Add(new AgentInstructionResponseItemDetailAttribute { AttributeName = "Size", AttributeValue = ((FileInfo)entry).Length.ToString() });
                }
            }
            return detail;
        }

        #region Task-based operations (not answered under Mono)

        public Task<AgentFileListResponseInfo> GetRemoteFileListAsync(AgentFileListRequestInfo requestInfo)
        {
            return Task.FromResult(GetRemoteFileList(requestInfo));
        }

        public Task<AgentFileDownloadRepsonseInfo> DownloadRemoteFilesAsync(AgentFileDownloadRequestInfo requestInfo)
        {
            return Task.FromResult(DownloadRemoteFiles(requestInfo));
        }

        public Task<AgentFileDeleteResponseInfo> DeleteRemoteFilesAsync(AgentFileDeleteRequestInfo requestInfo)
        {
            return Task.FromResult(DeleteRemoteFiles(requestInfo));
        }

        public Task<AgentFileListResponseInfo> GetAgentOutboxListAsync(AgentFileListRequestInfo requestInfo)
        {
            return Task.FromResult(GetAgentOutboxList(requestInfo));
        }

        public Task<LocalFileListResponseInfo> DownloadAgentOutboxFilesAsync(AgentFileDownloadRequestInfo requestInfo)
        {
            return Task.FromResult(DownloadAgentOutboxFiles(requestInfo));
        }

        #endregion
    }
}
