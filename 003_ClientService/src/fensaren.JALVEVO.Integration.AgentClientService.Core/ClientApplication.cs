/*
 * Static hub of the agent client that lazily creates the web-service client, instruction manager,
 * batch manager and file watcher manager, and subscribes their events to the handlers below.
 * StartApplication requires an agent key, starts batches, initializes the service client and
 * starts the watcher manager. Configuration pushed by the server is stored in AgentConfig, and
 * only the parts that changed are rebuilt: file logins, watchers, batches and the update channel.
 * Watched files are matched to a configured file pattern, renamed, size-checked and uploaded.
 * Instruction results are reported back to the server, and auto-update requests download files
 * into an Inbox folder and then launch a separate updater executable.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using fensaren.JALVEVO.Integration.AgentClientService.Core.AgentInstructions;
using fensaren.JALVEVO.Integration.AgentClientService.Core.AutoUpdate;
using fensaren.JALVEVO.Integration.AgentClientService.Core.Batches;
using fensaren.JALVEVO.Integration.AgentClientService.Core.FileWatchers;
using fensaren.JALVEVO.Integration.AgentClientService.Core.LocalServices;
using fensaren.JALVEVO.Integration.AgentClientService.Core.WebServices;
using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;
using fensaren.JALVEVO.Integration.AgentServiceContract.Services;
using fensaren.JALVEVO.Integration.CommonLib.Helpers;
using log4net;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core
{
    public class ClientApplication
    {
        /// <summary>
        /// Updater file name, compared case-insensitively during auto-update. A matching download
        /// is copied straight into the agent folder instead of being listed in update.xml, and is
        /// then launched from there.
        /// </summary>
        private const string AUTO_UPDATE_EXECUTABLE_FILE_NAME = "fensaren.JALVEVO.Integration.AgentClientAutoupdate.exe";

        /// <summary>
        /// Backing fields for the lazily created managers below. Each one is built, and its events
        /// subscribed, the first time its property is read.
        /// </summary>
        private static AgentInstructionManager m_agentInstructionManager = null;
        private static WSAgentServiceClient m_agentServiceClient = null;
        private static BatchCommandManager m_batchCommandManager = null;
        private static FileWatcherManager m_fileWatcherManager = null;

        /// <summary>
        /// Last configuration received from the server. It is null until the first config-changed
        /// notification, so that first notification is treated as a change of every part. The
        /// file-change handler reads FilePatterns from it.
        /// </summary>
        private static AgentConfig AgentConfig { get; set; }

        public static AgentInstructionManager AgentInstructionManager
        {
            get
            {
                if (m_agentInstructionManager == null)
                {
                    // The event is subscribed only here, when the instance is created, so each
                    // handler is attached exactly once.
                    m_agentInstructionManager = new AgentInstructionManager();
                    m_agentInstructionManager.OnInstructionResponse += m_agentInstructionManager_OnInstructionResponse;
                }
                return m_agentInstructionManager;
            }
        }

        public static WSAgentServiceClient AgentServiceClient
        {
            get
            {
                if (m_agentServiceClient == null)
                {
                    m_agentServiceClient = new WSAgentServiceClient();
                    // Identity the service client reports: the configured agent key and the
                    // version string from AutoUpdateService.
                    m_agentServiceClient.AgentInfo = new AgentInfo() { AgentKey = ApplicationConfig.AgentKey, AgentVersion = AutoUpdateService.CurrentVersionString };
                    m_agentServiceClient.OnAgentConfigChanged += m_agentServiceClient_OnAgentConfigChanged;
                    m_agentServiceClient.OnInstructionDataAvailable += m_agentServiceClient_OnInstructionDataAvailable;
                    m_agentServiceClient.OnAutoUpdateRequested += m_agentServiceClient_OnAutoUpdateRequested;
                }
                return m_agentServiceClient;
            }
        }

        /// <summary>
        /// Loading while StartApplication runs, Running once it completes, and Restarting just
        /// before a RestartAgent instruction ends the process.
        /// </summary>
        public static ClientApplicationStatus ApplicationStatus { get; set; }

        public static BatchCommandManager BatchCommandManager
        {
            get
            {
                if (m_batchCommandManager == null)
                {
                    m_batchCommandManager = new BatchCommandManager();
                }
                return m_batchCommandManager;
            }
        }

        public static FileWatcherManager FileWatcherManager
        {
            get
            {
                if (m_fileWatcherManager == null)
                {
                    m_fileWatcherManager = new FileWatcherManager();
                    m_fileWatcherManager.OnFileChanged += m_fileWatcherManager_OnFileChanged;
                }
                return m_fileWatcherManager;
            }
        }

        public static void StartApplication()
        {
            ApplicationStatus = ClientApplicationStatus.Loading;

            // Fails before any manager is started. The same key is later placed in AgentInfo when
            // the service client property is first read.
            if (string.IsNullOrWhiteSpace(ApplicationConfig.AgentKey))
            {
                throw new SystemException(@"ApplicationConfig.AgentKey is not initialized properly. Please set this value in application's config file.");
            }

            BatchCommandManager.Start();

            // Watchers are built later, when the server delivers a configuration through
            // OnAgentConfigChanged.
            AgentServiceClient.InitializeClient();
            //do not init watcher at start, agent config changed notify will do that later...
            FileWatcherManager.Start();

            ApplicationStatus = ClientApplicationStatus.Running;
        }

        public static void StopApplication()
        {
            // Reading these properties creates any manager that does not exist yet, so calling
            // StopApplication before StartApplication still constructs them.
            AgentServiceClient.Dispose();
            FileWatcherManager.Stop();
            BatchCommandManager.Stop();
        }

        private static void InitializeBatches(List<AgentBatch> batches)
        {
            // Replaces the whole batch set: everything is removed, the new list is added and the
            // batches are then reset.
            BatchCommandManager.RemoveAllAgentBatches();
            BatchCommandManager.AddAgentBatch(batches);
            BatchCommandManager.ResetBatches();
        }

        /// <summary>
        /// Rebuilds every watcher from scratch: clears them, sets the working window, then adds one
        /// watcher per folder of each file pattern. A failure on one folder is logged and the
        /// remaining folders are still added.
        /// </summary>
        private static void InitializeWatchers(AgentConfig agentConfig)
        {
            FileWatcherManager.ClearWatcher();
            var startTime = agentConfig.StartTime.TimeOfDay;
            var endTime = agentConfig.EndTime.TimeOfDay;
            // An end time of exactly 00:00 means no window was given. Both start and end then fall
            // back to 6.25 h and 12.25 h, which is 06:15 to 12:15, even if a start time was set.
            if (endTime.TotalMinutes == 0)
            {
                startTime = TimeSpan.FromHours(6.25);
                endTime = TimeSpan.FromHours(12.25);
            }
            FileWatcherManager.SetWorkingTime(startTime, endTime);
            
            foreach (var filePattern in agentConfig.FilePatterns)
            {
                foreach (var path in filePattern.FolderPath)
                {
                    try
                    {
                        FileWatcherManager.AddWatcher(path, filePattern.SourcePattern, filePattern.NotOlderThen);
                    }
                    catch (Exception exception)
                    {
                        // The whole filePattern object is formatted, so the log shows its ToString
                        // result rather than only the source pattern.
                        JALVEVOLogging.DefaultInstance.LogException(
                            string.Format(
                                "InitializeWatchers: Cannot start watcher on [{0}] with pattern [{1}]",
                                path, filePattern), exception);
                    }
                }
            }

            //process existent files, user may replace updated files async via FTP client like FileZilla...
            new Thread(ProcessExistentFiles) {Name = "ProcessExistentFilesAfterInitWatcher"}.Start();
        }

        /// <summary>
        /// Runs on a separate named thread, started at the end of InitializeWatchers, so the config
        /// handler does not wait for the scan of existing files.
        /// </summary>
        private static void ProcessExistentFiles()
        {
            FileWatcherManager.ProcessExistentFiles();
        }

        /// <summary>
        /// Sends the result of each finished instruction back to the server. For some commands,
        /// files are transferred first.
        /// </summary>
        static void m_agentInstructionManager_OnInstructionResponse(object sender, InstructionResponseEventArgs e)
        {
            var instrCommand = e.InstructionResponse.InstructionCommand;
            switch (instrCommand)
            {
                case InstructionCommandName.GetAllFiles:
                    AgentServiceClient.ResponseInstruction(e.InstructionResponse);
                    break;

                case InstructionCommandName.GetSpecifiedFiles:
                    var getFileInstrRes = e.InstructionResponse as GetFileInstructionResponse;
                    // The keys are copied to an array first because the loop writes back into the
                    // same dictionary. Each requested path is uploaded with file id 0 and this
                    // instruction's id, and the boolean upload result is stored under its key
                    // before responding.
                    foreach (var item in getFileInstrRes.FullPaths.Keys.ToArray())
                    {
                        var fileResult = AgentServiceClient.PutFile(0, e.InstructionResponse.InstructionId, item, "");
                        getFileInstrRes.FullPaths[item] = fileResult;
                    }
                    
                    AgentServiceClient.ResponseInstruction(e.InstructionResponse);
                    break;

                case InstructionCommandName.UploadFile:
                    var putFileInstrRes = e.InstructionResponse as PutFileInstructionResponse;
                    // For each entry, the server file named by the key is downloaded to the
                    // FullName of the AgentRemoteFileSystemInfo stored under it. The download
                    // result is not recorded before responding.
                    foreach (var item in putFileInstrRes.FileInfos.Keys.ToArray())
                    {
                        AgentServiceClient.GetFile(item,
                            ((AgentRemoteFileSystemInfo) putFileInstrRes.FileInfos[item]).FullName,
                            e.InstructionResponse.InstructionId);
                    }
                    AgentServiceClient.ResponseInstruction(e.InstructionResponse);
                    break;

                case InstructionCommandName.CreateBatches:
                case InstructionCommandName.RunBatchCommand:
                case InstructionCommandName.TestConnection:
                case InstructionCommandName.DeleteFile:
                case InstructionCommandName.CopyFile:
                case InstructionCommandName.UpdateChannel:
                    AgentServiceClient.ResponseInstruction(e.InstructionResponse);
                    break;

                case InstructionCommandName.RestartAgent:
                    //Notify SERVER before RESTART!
                    AgentServiceClient.ResponseInstruction(e.InstructionResponse);

                    // Environment.Exit ends the process, so the break below is never reached. The
                    // response above must therefore be sent before this point.
                    ApplicationStatus = ClientApplicationStatus.Restarting;
                    Environment.Exit(-1001);
                    break;

                case InstructionCommandName.GetAgentHistory:
                    AgentServiceClient.ResponseInstruction(e.InstructionResponse);
                    break;

                case InstructionCommandName.Undefined:
                    AgentServiceClient.ResponseInstruction(e.InstructionResponse);
                    break;

                // Commands not listed above get no response at all.
                default:
                    break;
            }
        }

        static void m_agentServiceClient_OnAgentConfigChanged(object sender, AgentConfigChangedNotifyMessage e)
        {
            JALVEVOLogging.DefaultInstance.Log("Agent Configuration received from Agent Server.");
            // CompareTo yields a flag set, tested bit by bit below. For example, a result of
            // Watcher|Batch rebuilds watchers and batches but leaves file logins and the update
            // channel alone. AgentConfig is replaced before any rebuild, so InitializeWatchers and
            // the file-change handler see the new configuration.
            int changedParts = AgentConfig != null ? (int) AgentConfig.CompareTo(e.NewConfig) : (int) AgentConfigChangedOption.All;
            AgentConfig = e.NewConfig;
            AgentInstructionManager.AgentConfiguration = AgentConfig;
            if ((changedParts & (int) AgentConfigChangedOption.FileLogins) == (int) AgentConfigChangedOption.FileLogins)
            {
                // Assigned through the FileWatcher type rather than an instance, so the logins are
                // shared by all watchers.
                FileWatcher.AgentFileLogins = AgentConfig.AgentFileLogins;
            }
            if ((changedParts & (int) AgentConfigChangedOption.Watcher) == (int) AgentConfigChangedOption.Watcher)
            {
                JALVEVOLogging.DefaultInstance.Log("Agent files configuration changed, initializing watchers...");
                // Watcher state is reinitialized before the watchers are rebuilt and existing
                // files are rescanned.
                FileWatcherStateManager.Init();
                InitializeWatchers(AgentConfig);
                JALVEVOLogging.DefaultInstance.Log("Watchers initialization done.");
            }
            if ((changedParts & (int) AgentConfigChangedOption.Batch) == (int) AgentConfigChangedOption.Batch)
            {
                JALVEVOLogging.DefaultInstance.Log("Batch configuration changed, initializing batch...");
                InitializeBatches(AgentConfig.Batches);
                JALVEVOLogging.DefaultInstance.Log("Batch initialization done.");
            }
            // Runs whatever parts changed: whenever the client and server keys differ, the server
            // is told that this agent's configuration was applied.
            if (e.NewConfig.ClientConfigKey != e.NewConfig.ServerConfigKey)
            {
                AgentServiceClient.ClientConfigurationApplied(e.NewConfig.AgentKey);
            }

            if ((changedParts & (int)AgentConfigChangedOption.UpdateChannel) == (int)AgentConfigChangedOption.UpdateChannel)
            {
                // The new channel is written under "UpdateChannel" in config.xml next to the
                // executable.
                var settings = new Settings(Path.Combine(AssemblyHelpers.ExecutableFolderPath, "config.xml"));
                settings["UpdateChannel"] = e.NewConfig.UpdateChannel;
            }
        }

        /// <summary>
        /// Downloads each File-type update detail into Inbox and records them in update.xml, which
        /// is also copied to Backup. It then starts the updater with "/update" and does not wait
        /// for it. Any failed download or empty destination name aborts the job before update.xml
        /// is saved or the updater is started.
        /// </summary>
        static void m_agentServiceClient_OnAutoUpdateRequested(object sender, AgentAutoUpdateRequestedEventArgs e)
        {
            JALVEVOLogging.DefaultInstance.Log("Auto update requested, begin updating program...");
            if (e.AutoUpdate == null || e.AutoUpdate.UpdateDetails == null || e.AutoUpdate.UpdateDetails.Count == 0)
            {
                JALVEVOLogging.DefaultInstance.Log("Auto update requested, but there is data to be updated.");
                return;
            }

            var updateDirectory = Path.Combine(AssemblyHelpers.ExecutableFolderPath, "Inbox");

            var mainAgentPath = AssemblyHelpers.ExecutableFolderPath;
            var backupFolder = Path.Combine(AssemblyHelpers.ExecutableFolderPath, "Backup");
            if (!Directory.Exists(backupFolder))
            {
                Directory.CreateDirectory(backupFolder);
            }

            var updateXmlFilePath = Path.Combine(mainAgentPath, "update.xml");
            // With AutoSaveFile off, entries are collected in memory and written once by SaveFile
            // after the loop.
            var updateSettings = new UpdateSettings(updateXmlFilePath, true) {AutoSaveFile = false};
            updateSettings.AutoSaveFile = false;

            updateSettings.UpdateChannel = e.AutoUpdate.UpdateChannel;

            // Details of any other UpdateType are ignored.
            foreach (var updateDetail in e.AutoUpdate.UpdateDetails)
            {
                if (updateDetail.UpdateType == AutoUpdateType.File)
                {
                    var sourcePath = string.Format(@"$pmiagent\Update\{0}", updateDetail.SourceName);
                    // The destination name falls back to the source name. If both are empty, the
                    // job stops, and files already downloaded stay in Inbox unrecorded.
                    var destinationFileName = string.IsNullOrEmpty(updateDetail.DestinationName) ? updateDetail.SourceName : updateDetail.DestinationName;
                    if (string.IsNullOrEmpty(destinationFileName))
                    {
                        JALVEVOLogging.DefaultInstance.Log("Could not get file from server. Destination file is empty. Terminating update job.");
                        return;
                    }
                    if (!Directory.Exists(updateDirectory))
                    {
                        Directory.CreateDirectory(updateDirectory);
                    }
                    var destinationPath = Path.Combine(updateDirectory, destinationFileName);

                    JALVEVOLogging.DefaultInstance.Log(string.Format("Downloading file {0}", destinationFileName));
                    var result = AgentServiceClient.GetFile(sourcePath, destinationPath);
                    // A failed download ends the job here, so neither SaveFile nor the updater
                    // launch is reached.
                    if (!result)
                    {
                        JALVEVOLogging.DefaultInstance.Log(string.Format(
                            "Could not get file from server ({0}). Terminating update job.", destinationPath));
                        return;
                    }
                    //updater
                    if (destinationFileName.ToLower() != AUTO_UPDATE_EXECUTABLE_FILE_NAME.ToLower())
                    {
                        // Regular files stay in Inbox and are recorded in update.xml, keyed by
                        // their detail id.
                        updateSettings[updateDetail.UpdateDetailId.ToString()] = updateDetail;
                    }
                    else
                    {
                        // The updater is replaced by the agent itself: the downloaded file
                        // overwrites the one in the agent folder and is removed from Inbox, so it
                        // is not listed in update.xml.
                        var newUpdaterPath = Path.Combine(mainAgentPath, destinationFileName);
                        File.Copy(destinationPath, newUpdaterPath, true);
                        File.Delete(destinationPath);
                    }
                }
            }
            updateSettings.SaveFile();

            var targetFilePath = Path.Combine(backupFolder, "update.xml");
            // Keeps a copy of the saved update.xml in Backup, overwriting any earlier copy.
            File.Copy(updateXmlFilePath, targetFilePath, true);

            var updaterPath = Path.Combine(mainAgentPath, AUTO_UPDATE_EXECUTABLE_FILE_NAME);

            //run updater.exe
            JALVEVOLogging.DefaultInstance.Log("Finished downloading files, begin replacing files...");
            // Process.Start returns once the updater is launched. The success message below marks
            // the launch, not the completion of file replacement.
            Process.Start(updaterPath, "/update");

            JALVEVOLogging.DefaultInstance.Log("Auto update has been finished successfully...");
        }

        static void m_agentServiceClient_OnInstructionDataAvailable(object sender, InstructionDataAvailableNotifyMessage e)
        {
            JALVEVOLogging.DefaultInstance.Log(string.Format("Start processing instruction data: {0}", e.Instruction.InstructionCommandRaw));
            // Exceptions from instruction processing are logged and not rethrown. The "Finished"
            // message is logged whether processing succeeded or not.
            try
            {
                AgentInstructionManager.ProcessInstruction(e.Instruction);
            }
            catch (Exception exception)
            {
                JALVEVOLogging.DefaultInstance.LogException("m_agentServiceClient_OnInstructionDataAvailable", exception);
            }
            JALVEVOLogging.DefaultInstance.Log("Finished processing instruction data.");
        }

        /// <summary>
        /// Uploads a watched file that has changed. e.Handled is set to true only when no file
        /// pattern matches or the upload fails. The earlier early returns for a missing file,
        /// watcher or config leave it unchanged.
        /// </summary>
        static void m_fileWatcherManager_OnFileChanged(object source, WatcherFileChangedEventArgs e)
        {
            if (!e.FileInfo.WatcherFileInfo.Exists)
                return;
            if (e.FileWatcher == null)
            {
                JALVEVOLogging.DefaultInstance.Log("e.FileWatcher == null");
                return;
            }
            var watcherConfig =
                e.FileWatcher.GetWatcherConfig(Directory.GetParent(e.FileInfo.WatcherFileInfo.FullName).FullName);
            if (watcherConfig == null)
            {
                JALVEVOLogging.DefaultInstance.Log("e.FileWatcher..WatcherConfig == null");
                return;
            }
            if (string.IsNullOrEmpty(watcherConfig.Path))
            {
                JALVEVOLogging.DefaultInstance.Log("e.FileWatcher..WatcherConfig.Path == null");
                return;
            }

            var folderPath = watcherConfig.Path.ToLower();
            // A pattern matches when its SourcePattern equals the pattern the watcher matched and
            // its folder list contains the watcher path, ignoring case. For example, folder
            // "C:\Out" matches a watcher path of "c:\out".
            var currentFilePattern = AgentConfig.FilePatterns.FirstOrDefault(p => p.SourcePattern == e.FileInfo.MatchedPattern
                && p.FolderPath != null && p.FolderPath.FirstOrDefault(s => s.ToLower() == folderPath) != null);
            if (currentFilePattern == null)
            {
                JALVEVOLogging.DefaultInstance.Log("No file pattern of the configuration matches " + e.FileInfo.WatcherFileInfo.FullName);
                e.Handled = true;
                return;
            }

            //after that uploaded file will have another NAME, no more 'watcher.FileName'!
            var targetFileName = !string.IsNullOrWhiteSpace(currentFilePattern.TargetPattern) ? currentFilePattern.TargetPattern : e.FileInfo.WatcherFileInfo.Name;
            // This stays false when the target name is invalid, so that case is logged as a failed
            // upload and marked handled.
            var uploadResult = false;

            if (currentFilePattern.PatternReplace != null && currentFilePattern.PatternReplace.Count > 0)
            {
                // Replacements are applied one after another in dictionary order. For example,
                // target "out_X.txt" with pair X→"01" becomes "out_01.txt".
                foreach (var keyValuePair in currentFilePattern.PatternReplace)
                {
                    targetFileName = targetFileName.Replace(keyValuePair.Key, keyValuePair.Value);
                }
            }

            // The check runs after renaming, so a replacement value can introduce invalid
            // characters.
            if (targetFileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                JALVEVOLogging.DefaultInstance.Log(JALVEVOLogging.MessageType.Warn,
                                               string.Format("Target file name contains invalid character: {0}",
                                                             targetFileName));
            }
            else if (e.FileInfo.WatcherFileInfo.Length == 0)
            {
                JALVEVOLogging.DefaultInstance.Log(JALVEVOLogging.MessageType.Warn,
                                               string.Format("File was ignored because it is empty: {0}",
                                                             targetFileName));
                // A skipped empty file counts as success, so it is not marked handled and is
                // deleted if DeleteAfterDone is set.
                uploadResult = true;
            }
            else if (e.FileInfo.WatcherFileInfo.Length > 1 * 1024 * 1024 * 400)
            {
                // 1 × 1024 × 1024 × 400 = 419,430,400 bytes. Only files strictly larger are
                // skipped, and they also count as success.
                JALVEVOLogging.DefaultInstance.Log(JALVEVOLogging.MessageType.Warn,
                                               string.Format(
                                                   "File was ignored because it is bigger than 400MB: {0}",
                                                   targetFileName));
                uploadResult = true;
            }
            else
            {
                JALVEVOLogging.DefaultInstance.Log(string.Format("Uploading file {0}",
                                                             e.FileInfo.WatcherFileInfo.FullName));
                // Passes the pattern's AgentFileId with instruction id 0, which is the reverse of
                // the GetSpecifiedFiles case: file id 0 with the instruction's id.
                uploadResult = AgentServiceClient.PutFile(currentFilePattern.AgentFileId, 0,
                                                       e.FileInfo.WatcherFileInfo.FullName,
                                                       targetFileName);
            }
            if (!uploadResult)
            {
                e.Handled = true;
                JALVEVOLogging.DefaultInstance.Log(string.Format("Cannot upload file {0}", e.FileInfo.WatcherFileInfo.FullName));
            }
            else
            {
                JALVEVOLogging.DefaultInstance.Log(string.Format("Finished uploading file {0}",
                                                             e.FileInfo.WatcherFileInfo.FullName));
                //delete file if needed
                if (currentFilePattern.DeleteAfterDone &&
                    !FileSystemService.DeleteFile(e.FileInfo.WatcherFileInfo.FullName))
                {
                    JALVEVOLogging.DefaultInstance.Log(string.Format("Cannot delete uploaded file: {0}",
                                                                 e.FileInfo.WatcherFileInfo.FullName));
                }
            }
        }
    }
}
