using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using fensaren.JALVEVO.Integration.AgentClientService.Core.AutoUpdate;
using fensaren.JALVEVO.Integration.AgentClientService.Core.LocalServices;
using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;
using fensaren.JALVEVO.Integration.AgentServiceContract.Services;
using fensaren.JALVEVO.Integration.CommonLib.Helpers;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.WebServices
{
    /// <summary>
    /// Client of the agent server. It connects through the protocols of ServiceProtocols, then polls the server
    /// for configuration changes, instructions and updates, and moves files to and from the server.
    /// </summary>
    public class WSAgentServiceClient : IClientNotifyCallback, IDisposable
    {
        /// <summary>
        /// Bytes per upload block. A 1,200,000-byte file goes as three blocks of 512000, 512000 and
        /// 176000 bytes.
        /// </summary>
        private const int FILE_BLOCK_SIZE = 512000;
        private const int DEFAULT_POLL_INTERVAL = 60;
        /// <summary>
        /// Polling sleeps in 500 ms steps, so Dispose is noticed within half a second. Dispose
        /// waits for the poll thread for 10 steps, that is 5 seconds.
        /// </summary>
        private const int SLEEP_TIME_INTERVAL = 500;

        private IClientWebService m_clientService = null;
        private ServiceProtocol m_serviceProtocol = null;
        private AgentConfig m_agentConfig = null;
        private Thread m_pollThread = null;
        /// <summary>
        /// Written by Dispose on the caller's thread and read by the poll thread.
        /// </summary>
        private volatile bool m_bExit = false;
        /// <summary>
        /// Update ids already raised, so each update is offered once per instance.
        /// </summary>
        private readonly HashSet<int> m_requestedUpdateIds = new HashSet<int>();

        public WSAgentServiceClient()
        {
            AgentInfo = new AgentInfo();
        }

        #region Properties

        /// <summary>
        /// Gets or sets the agent sent with every request.
        /// </summary>
        public AgentInfo AgentInfo { get; set; }

        /// <summary>
        /// Gets the binding of the connected endpoint, empty while not connected.
        /// </summary>
        public string ConnectionType
        {
            // m_serviceProtocol is set together with m_clientService, so it is non-null whenever
            // the proxy is.
            get { return m_clientService == null ? string.Empty : m_serviceProtocol.ProtocolName.ToString(); }
        }

        /// <summary>
        /// Gets the seconds between two polls of the server (appSettings PollInterval, 60 by default).
        /// </summary>
        private static int PollInterval
        {
            get
            {
                int seconds;
                // A missing, non-numeric, zero or negative setting gives 60 seconds.
                return int.TryParse(ConfigurationManager.AppSettings["PollInterval"], out seconds) && seconds > 0
                    ? seconds : DEFAULT_POLL_INTERVAL;
            }
        }

        #endregion

        #region Events

        public event AgentConfigChangedEventHandler OnAgentConfigChanged;

        public event InstructionDataAvailableEventHandler OnInstructionDataAvailable;

        public event EventHandler<AgentAutoUpdateRequestedEventArgs> OnAutoUpdateRequested;

        #endregion

        #region IClientNotifyCallback Members

        /// <summary>
        /// The new configuration is stored before handlers run, and Processed is set only after all
        /// of them return.
        /// </summary>
        public bool AgentConfigChanged(AgentConfigChangedNotifyMessage message)
        {
            m_agentConfig = message.NewConfig;
            if (OnAgentConfigChanged != null)
            {
                OnAgentConfigChanged(this, message);
            }
            message.Processed = true;
            return true;
        }

        public void InstructionDataAvailable(InstructionDataAvailableNotifyMessage message)
        {
            if (OnInstructionDataAvailable != null)
            {
                OnInstructionDataAvailable(this, message);
            }
        }

        #endregion

        /// <summary>
        /// Connects to the agent server, applies the configuration it returns and starts polling it.
        /// </summary>
        public void InitializeClient()
        {
            // The result of Connect is ignored. If it fails, the poll thread connects again after
            // each interval.
            m_bExit = false;
            Connect();
            // As a background thread it does not keep the process alive.
            m_pollThread = new Thread(PollProc) { Name = "WSAgentServiceClient.PollProc", IsBackground = true };
            m_pollThread.Start();
        }

        /// <summary>
        /// Tells the server that the agent applied its configuration.
        /// </summary>
        public void ClientConfigurationApplied(string agentKey)
        {
            if (m_clientService != null)
            {
                m_clientService.ClientConfigurationApplied(agentKey);
            }
        }

        /// <summary>
        /// Sends the response of an instruction command to the server.
        /// </summary>
        public void ResponseInstruction(BaseInstructionResponse response)
        {
            if (m_clientService != null)
            {
                m_clientService.NotifyInstructionResponse(
                    NewMessage(new InstructionResponseDataMessage { InstructionResponseData = response }));
            }
        }

        /// <summary>
        /// Uploads a file to the server; a file larger than one block goes with UploadBigFile, block by block.
        /// </summary>
        /// <returns>true when the server stored the file.</returns>
        public bool PutFile(int agentFileId, int instructionId, string filePath, string targetFileName)
        {
            if (m_clientService == null)
            {
                return false;
            }
            try
            {
                var fileInfo = new FileInfo(filePath);
                var groupKey = Guid.NewGuid().ToString();
                // Ceiling division: 512000 bytes gives 1 block and 512001 gives 2. An empty file
                // still sends one empty block.
                var blockCount = Math.Max(1, (int)((fileInfo.Length + FILE_BLOCK_SIZE - 1) / FILE_BLOCK_SIZE));
                using (var stream = fileInfo.OpenRead())
                {
                    for (int sequence = 0; sequence < blockCount; sequence++)
                    {
                        // Every block is full except the last, which holds the remainder.
                        var block = new byte[Math.Min(FILE_BLOCK_SIZE, fileInfo.Length - stream.Position)];
                        var read = 0;
                        // Stream.Read may return fewer bytes than asked, so it is repeated until
                        // the block is full.
                        while (read < block.Length)
                        {
                            read += stream.Read(block, read, block.Length - read);
                        }

                        var request = NewMessage(new AgentFileUploadRequestMessage
                        {
                            AgentFileId = agentFileId,
                            InstructionId = instructionId,
                            TargetFileName = targetFileName,
                            GroupKey = groupKey,
                            MessageSequence = sequence,
                            RemoteFileInfo = new AgentRemoteFileInfo
                            {
                                Name = fileInfo.Name,
                                FullName = fileInfo.FullName,
                                Length = fileInfo.Length,
                                CreatedTime = fileInfo.CreationTime,
                                ModifiedTime = fileInfo.LastWriteTime,
                                Exists = true,
                                FileByteStream = block
                            }
                        });

                        AgentFileUploadResponseMessage response;
                        // A single block goes through UploadFile with no position. With several
                        // blocks, the first is First, the last is Last and the rest are Middle, so
                        // two blocks give First and Last.
                        if (blockCount == 1)
                        {
                            response = m_clientService.UploadFile(request);
                        }
                        else
                        {
                            request.MessagePosition = sequence == 0 ? WSMessagePosition.First
                                : sequence == blockCount - 1 ? WSMessagePosition.Last : WSMessagePosition.Middle;
                            response = m_clientService.UploadBigFile(request);
                        }
                        // Stops at the first rejected block, and no later block is sent.
                        if (response == null || response.Error != null || !response.Success)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException(string.Format("Cannot upload file {0}", filePath), ex);
                return false;
            }
        }

        /// <summary>
        /// Downloads a file of the server into localFilePath.
        /// </summary>
        /// <returns>true when the whole file arrived.</returns>
        public bool GetFile(string serverFilePath, string localFilePath)
        {
            return GetFile(serverFilePath, localFilePath, 0);
        }

        /// <summary>
        /// Downloads a file of the server into localFilePath, block by block.
        /// </summary>
        /// <returns>true when the whole file arrived.</returns>
        public bool GetFile(string serverFilePath, string localFilePath, int instructionId)
        {
            if (m_clientService == null)
            {
                return false;
            }
            // The download goes into a .part file, so an unfinished download never replaces
            // localFilePath.
            var partFilePath = localFilePath + ".part";
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(localFilePath)));
                var completed = false;
                using (var stream = File.Create(partFilePath))
                {
                    while (!completed)
                    {
                        // DataPosition is the number of bytes written so far, and each request
                        // asks for the data that follows them.
                        var response = m_clientService.DownloadFile(NewMessage(new AgentFileDownloadRequestMessage
                        {
                            ServerFilePath = serverFilePath,
                            InstructionId = instructionId,
                            DataPosition = (int)stream.Length
                        }));
                        if (response == null || response.Error != null || !response.Success || response.RemoteFileInfo == null)
                        {
                            break;
                        }
                        var data = response.RemoteFileInfo.FileByteStream ?? new byte[0];
                        stream.Write(data, 0, data.Length);
                        // Complete once the written length reaches the length reported by the
                        // server.
                        completed = stream.Length >= response.RemoteFileInfo.Length;
                        // An empty block ends the loop, so the same position is not requested
                        // forever.
                        if (data.Length == 0)
                        {
                            break;
                        }
                    }
                }

                if (!completed)
                {
                    JALVEVOLogging.DefaultInstance.Log(JALVEVOLogging.MessageType.Warn,
                        string.Format("Cannot download file {0} from the server.", serverFilePath));
                    File.Delete(partFilePath);
                    return false;
                }
                // File.Move fails when the target exists, so the old file is deleted first.
                // File.Delete does nothing if it is missing.
                File.Delete(localFilePath);
                File.Move(partFilePath, localFilePath);
                return true;
            }
            catch (Exception ex)
            {
                JALVEVOLogging.DefaultInstance.LogException(string.Format("Cannot download file {0}", serverFilePath), ex);
                return false;
            }
        }

        public void Dispose()
        {
            m_bExit = true;
            // On the poll thread itself, Join would only wait for its own timeout, so it is
            // skipped.
            if (m_pollThread != null && m_pollThread != Thread.CurrentThread)
            {
                m_pollThread.Join(10 * SLEEP_TIME_INTERVAL);
            }
            if (m_clientService != null)
            {
                // The proxy catches failures of Disconnect, so Dispose still releases the channel.
                m_clientService.Disconnect(NewMessage(new AgentDisconnectRequestMessage()));
                m_clientService.Dispose();
                m_clientService = null;
            }
        }

        #region Private Methods

        /// <summary>
        /// Every message carries the same AgentInfo instance, so later changes to AgentInfo show in
        /// later messages.
        /// </summary>
        private T NewMessage<T>(T message) where T : WSBaseMessage
        {
            message.AgentInfo = AgentInfo;
            return message;
        }

        /// <summary>
        /// Connects through the first protocol of ServiceProtocols that answers and applies the configuration it returns.
        /// </summary>
        /// <returns>true when connected.</returns>
        private bool Connect()
        {
            // Starts at netTcpBinding and moves through GetNextProtocol. It stops at the first
            // endpoint that answers, or when GetNextProtocol returns the first protocol again.
            var firstProtocol = ServiceProtocols.GetProtocol(EnumServiceProtocol.netTcpBinding);
            var protocol = firstProtocol;
            do
            {
                var clientService = new ClientServiceProxyHttp(protocol.WsEndpointName);
                // The agent key is both the user name and the password.
                clientService.SetCredentials(AgentInfo.AgentKey, AgentInfo.AgentKey);
                var response = clientService.Connect(NewMessage(new AgentConnectRequestMessage()));
                if (response != null && response.Error == null)
                {
                    JALVEVOLogging.DefaultInstance.Log(string.Format("Connected to the agent server through {0}.", protocol.WsEndpointName));
                    m_serviceProtocol = protocol;
                    m_clientService = clientService;
                    if (response.AgentConfig != null)
                    {
                        // Goes through AgentConfigChanged, so handlers see the returned
                        // configuration the same way as a server notification.
                        AgentConfigChanged(new AgentConfigChangedNotifyMessage { OldConfig = m_agentConfig, NewConfig = response.AgentConfig });
                    }
                    return true;
                }

                JALVEVOLogging.DefaultInstance.Log(JALVEVOLogging.MessageType.Warn,
                    string.Format("Cannot connect to the agent server through {0}. {1}", protocol.WsEndpointName,
                        response != null && response.Error != null ? response.Error.Exception ?? (object)response.Error.ErrorCode : null));
                protocol = ServiceProtocols.GetNextProtocol(protocol.ProtocolName);
            }
            while (protocol != firstProtocol);

            return false;
        }

        private void PollProc()
        {
            // With the default of 60 seconds, 60 * 1000 / 500 gives 120 sleeps. The interval is
            // read only once, when the thread starts.
            var sleepCount = PollInterval * 1000 / SLEEP_TIME_INTERVAL;
            while (!m_bExit)
            {
                for (int i = 0; i < sleepCount && !m_bExit; i++)
                {
                    Thread.Sleep(SLEEP_TIME_INTERVAL);
                }
                if (m_bExit)
                {
                    break;
                }

                try
                {
                    if (m_clientService == null)
                    {
                        Connect();
                        // After a reconnect, the next poll waits a full interval.
                        continue;
                    }

                    var pingResponse = m_clientService.PingServer(NewMessage(new AgentPingRequestMessage()));
                    if (pingResponse == null || pingResponse.Error != null)
                    {
                        JALVEVOLogging.DefaultInstance.Log(JALVEVOLogging.MessageType.Warn, "The agent server does not answer, connecting again.");
                        // An unanswered ping drops the proxy, and the next round connects again
                        // through Connect.
                        m_clientService.Dispose();
                        m_clientService = null;
                        continue;
                    }

                    // These run only after a successful ping. An exception in one skips the rest
                    // until the next round.
                    PollConfiguration();
                    PollInstructions();
                    PollAutoUpdate();
                }
                catch (Exception ex)
                {
                    // The loop continues after any exception, so the thread ends only through
                    // m_bExit.
                    JALVEVOLogging.DefaultInstance.LogException("WSAgentServiceClient.PollProc", ex);
                }
            }
        }

        private void PollConfiguration()
        {
            var response = m_clientService.GetAgentConfiguration(NewMessage(new AgentConfigRequestMessage()));
            if (response == null || response.Error != null || response.ConfigurationData == null)
            {
                return;
            }
            // The event is raised when no configuration is held yet, or when the returned one
            // differs from the held one.
            if (m_agentConfig == null || m_agentConfig.CompareTo(response.ConfigurationData) != AgentConfigCompareResult.Same)
            {
                AgentConfigChanged(new AgentConfigChangedNotifyMessage { OldConfig = m_agentConfig, NewConfig = response.ConfigurationData });
            }
        }

        private void PollInstructions()
        {
            var response = m_clientService.GetAgentInstructions(NewMessage(new InstructionRequestMessage()));
            if (response == null || response.Error != null || response.Instructions == null)
            {
                return;
            }
            foreach (var instruction in response.Instructions)
            {
                InstructionDataAvailable(new InstructionDataAvailableNotifyMessage(AgentInfo.AgentKey, instruction));
            }
        }

        private void PollAutoUpdate()
        {
            var currentVersion = AutoUpdateService.CurrentVersion;
            var request = NewMessage(new AgentGetAutoUpdateRequestMessage
            {
                Version = currentVersion.Major,
                MajorBuild = currentVersion.Minor,
                MinorBuild1 = currentVersion.Build,
                MinorBuild2 = currentVersion.Revision
            });
            var response = m_clientService.GetAutoUpdate(request);
            if (response == null || response.Error != null || response.AutoUpdate == null)
            {
                return;
            }

            var autoUpdate = response.AutoUpdate;
            // Read from config.xml next to the executable on every poll. A blank value means
            // "Default".
            var updateChannel = new Settings(Path.Combine(AssemblyHelpers.ExecutableFolderPath, "config.xml"))["UpdateChannel"];
            if (string.IsNullOrWhiteSpace(updateChannel))
            {
                updateChannel = "Default";
            }
            // The id is added last, so it is recorded only once all other checks pass. A repeated
            // id makes Add return false.
            if (!autoUpdate.Active || autoUpdate.VersionNumber <= request.VersionNumber
                || !autoUpdate.UpdateChannels.Contains(updateChannel) || !m_requestedUpdateIds.Add(autoUpdate.UpdateId))
            {
                return;
            }

            JALVEVOLogging.DefaultInstance.Log(string.Format("Update {0} to version {1} is offered.", autoUpdate.UpdateId, autoUpdate.VersionString));
            if (OnAutoUpdateRequested != null)
            {
                OnAutoUpdateRequested(this, new AgentAutoUpdateRequestedEventArgs(autoUpdate));
            }
        }

        #endregion
    }
}
