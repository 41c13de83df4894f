/*
 * Watches one directory, local or a UNC share, and turns file system events into per-file entries
 * that a polling thread later reports through OnFileInfoChanged. FileSystemWatcher callbacks and
 * ProcessExistentFiles go through FileChanged or FileRenamed. These check the name against the
 * configured patterns and age limit, then record state and time in WatcherFiles, keyed by file
 * name. WatcherEventProc, started by StartWatch, wakes every NotifyInterval, drops entries whose
 * file is gone, and fires the event for created or modified files that have been quiet for
 * FileStateCheckInterval and are not locked. WatcherFiles is shared by the event callbacks and the
 * polling thread, and each access locks it; WatcherConfig must be set before StartWatch, and the
 * thread ends once StopWatch clears the watcher.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;
using fensaren.JALVEVO.Integration.CommonLib.Extension;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.FileWatchers
{
    public class FileWatcher : FileWatcherBase
    {
        /// <summary>
        /// Minutes that must pass since InitializeTime before the polling thread calls InitWatcher
        /// again after a failed start or a watcher error.
        /// </summary>
        private const int REINIT_TIME_INTERVAL = 1;

        private FileSystemWatcher m_fileWatcher;

        /// <summary>
        /// Credentials shared by every instance; InitWatcher looks one up by exact share path or by
        /// server name when a UNC folder is not reachable.
        /// </summary>
        public static List<AgentFileLogin> AgentFileLogins {get;set;}

        static FileWatcher()
        {
            AgentFileLogins = new List<AgentFileLogin>();
        }

        public FileWatcher()
        {
            WatcherFiles = new Dictionary<string, FileWatcherFileInfo>();
        }

        public event FileWatcherFileInfoChangedEventHandler OnFileInfoChanged;

        /// <summary>
        /// True while the time of day lies inside the StartTime..EndTime window. WatcherEventProc
        /// runs ProcessExistentFiles when it sees this go from false to true, and StopWatch clears
        /// it.
        /// </summary>
        public bool BWorking { get; set; }

        public FileWatcherConfig WatcherConfig { get; set; }

        public Dictionary<string, FileWatcherFileInfo> WatcherFiles { get; private set; }

        public string WatcherName { get; set; }

        /// <summary>
        /// Unknown means no FileSystemWatcher exists, because it was never built or StopWatch
        /// cleared it; otherwise Watching or Paused follows EnableRaisingEvents. StartWatch picks
        /// its action from this value.
        /// </summary>
        public virtual FileWatcherStatus WatcherState
        {
            get
            {
                var result = FileWatcherStatus.Unknown;

                if (m_fileWatcher != null)
                {
                    result = m_fileWatcher.EnableRaisingEvents ? FileWatcherStatus.Watching : FileWatcherStatus.Paused;
                }

                return result;
            }
        }

        /// <summary>
        /// Every event handler and the polling loop check this and return early when it is set.
        /// </summary>
        private bool BExit { get; set; }

        /// <summary>
        /// Cleared by a failed InitFileSystemWatcher or by an Error event; the polling thread then
        /// rebuilds the watcher once REINIT_TIME_INTERVAL has passed since InitializeTime.
        /// </summary>
        protected bool BInitialized { get; set; }

        protected DateTime InitializeTime { get; set; }

        #region FileWatcherBase Implementation

        /// <summary>
        /// Only stops events: entries already in WatcherFiles stay, and the polling loop skips its
        /// passes while events are off.
        /// </summary>
        public virtual void PauseWatch()
        {
            if (m_fileWatcher != null && m_fileWatcher.EnableRaisingEvents)
            {
                m_fileWatcher.EnableRaisingEvents = false;
            }
        }

        public virtual void SetWatcherConfig(FileWatcherConfig config)
        {
            WatcherConfig = config;
        }

        public virtual FileWatcherConfig GetWatcherConfig(string path)
        {
            return WatcherConfig;
        }

        //resend all files, updating changedtime to allow 
        //any hanging clients to process/re-process files
        public virtual void ProcessExistentFiles()
        {
            CommonLib.Helpers.JALVEVOLogging.DefaultInstance.Log("Process existent files in " + WatcherConfig.Path);

            try
            {
                var directory = new DirectoryInfo(WatcherConfig.Path);
                foreach (var filePattern in WatcherConfig.FileFilters.Keys)
                {
                    var patFilter = WatcherConfig.FileFilters[filePattern].FileFilter;
                    // Each pattern's FileFilter, or *.* when blank, lists files in the top
                    // directory only. A file listed under two entries is fed twice, and
                    // FileChanged filters again by name and age, so a listed file can still be
                    // dropped.
                    var files = directory.GetFiles(string.IsNullOrWhiteSpace(patFilter) ? "*.*" : patFilter);
                    foreach (var fileInfo in files)
                    {
                        // Modified plus a fresh LastUpdated means the polling thread reports the
                        // file once it has stayed quiet for FileStateCheckInterval.
                        FileChanged(fileInfo.Name, fileInfo.FullName, FileChangeType.Modified);
                    }
                }
            }
            catch (Exception ex)
            {
                // A single failure, such as a missing directory, ends the whole scan and is only
                // logged.
                CommonLib.Helpers.JALVEVOLogging.DefaultInstance.LogException(String.Format("Error in ProcessExistentFiles('{0}').", WatcherConfig.Path), ex);
            }

            CommonLib.Helpers.JALVEVOLogging.DefaultInstance.Log("Finished processing existent files in " + WatcherConfig.Path);
        }

        public virtual void ResumeWatch()
        {
            if (m_fileWatcher != null && !m_fileWatcher.EnableRaisingEvents)
            {
                m_fileWatcher.EnableRaisingEvents = true;
            }
        }

        /// <summary>
        /// Unknown builds the watcher and starts a polling thread; Paused only resumes; Watching
        /// does nothing. Exceptions are logged and swallowed, including the
        /// InvalidOperationException that InitWatcher throws when WatcherConfig is null.
        /// </summary>
        public virtual void StartWatch()
        {
            try
            {
                switch (WatcherState)
                {
                    case FileWatcherStatus.Unknown:
                        InitWatcher();

                        // A new Thread is a foreground thread by default; this one keeps looping
                        // until it finds m_fileWatcher null.
                        var watcherEventThread = new System.Threading.Thread(this.WatcherEventProc);
                        watcherEventThread.Name = String.Format("FileWatcher.WatcherEventProc_{0}", WatcherConfig.Path);
                        watcherEventThread.Start();
                        break;

                    case FileWatcherStatus.Paused:
                        ResumeWatch();
                        break;
                }
            }
            catch (Exception ex)
            {
                CommonLib.Helpers.JALVEVOLogging.DefaultInstance.LogException("Error in FileWatcher.StartWatch.", ex);
            }
        }

        public virtual void StopWatch()
        {
            // Clearing m_fileWatcher is what ends WatcherEventProc, at its next one-second check.
            DestroyWatcher();
            BWorking = false;
        }

        /// <summary>
        /// Sets BWorking at once. If the new window already contains the current time, the polling
        /// loop sees no false-to-true change and does not call ProcessExistentFiles for it. A
        /// window with StartTime after EndTime never contains any time.
        /// </summary>
        public virtual void SetWorkingTime(TimeSpan startTime, TimeSpan endTime)
        {
            lock (WatcherConfig)
            {
                WatcherConfig.StartTime = startTime;
                WatcherConfig.EndTime = endTime;
                BWorking = WatcherConfig.StartTime <= DateTime.Now.TimeOfDay && WatcherConfig.EndTime >= DateTime.Now.TimeOfDay;
            }
        }
        #endregion FileWatcherBase Implementation

        private void DestroyWatcher()
        {
            if (m_fileWatcher != null)
            {
                m_fileWatcher.EnableRaisingEvents = false;
                m_fileWatcher.Dispose();
            }

            m_fileWatcher = null;
        }

        /// <summary>
        /// Entry point for watcher events and ProcessExistentFiles. Names rejected by FilterFile
        /// get no entry. Otherwise the entry is fetched or created, which recomputes its state from
        /// disk. Its state is then overwritten from changeType, and LastUpdated restarts the quiet
        /// period.
        /// </summary>
        public void FileChanged(string fileName, string filePath, FileChangeType changeType)
        {
            try
            {
                var filterMatched = FilterFile(fileName, filePath);
                if (String.IsNullOrEmpty(filterMatched))
                {
                    return;
                }

                var fileInfo = GetWatcherFileInfo(fileName, filePath);
 
                switch (changeType)
                {
                    case FileChangeType.Created: fileInfo.FileState = WatcherFileState.Created; break;
                    case FileChangeType.Deleted: fileInfo.FileState = WatcherFileState.Deleted; break;
                    case FileChangeType.Modified: fileInfo.FileState = WatcherFileState.Modified; break;
                    case FileChangeType.Unknown:
                    default: fileInfo.FileState = WatcherFileState.Normal; break;
                }

                fileInfo.MatchedPattern = filterMatched;
                fileInfo.LastUpdated = DateTime.Now;

                // Outside the window this only logs; the entry is recorded either way, and the
                // polling loop decides when to report it.
                InWorkingTime(fileName, filePath);
            }
            catch (Exception ex)
            {
                CommonLib.Helpers.JALVEVOLogging.DefaultInstance.LogException("Cannot process FileChanged", ex);
            }
        }

        /// <summary>
        /// Same inclusive window as BWorking, compared as timestamps for today: with 06:15–12:15,
        /// 12:15:00 passes and 12:15:01 fails.
        /// </summary>
        public virtual bool InWorkingTime(string fileName, string filePath)
        {
            if (DateTime.Today.Add( WatcherConfig.StartTime ) > DateTime.Now || DateTime.Today.Add( WatcherConfig.EndTime ) < DateTime.Now )
            {
                CommonLib.Helpers.JALVEVOLogging.DefaultInstance
                    .Log(String.Format("File changed detected, but Agent is not in Working time period ({0} -> {1})", WatcherConfig.StartTime, WatcherConfig.EndTime));

                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Keys follow the new name. An entry under the old name is moved with its history,
        /// otherwise a new one is created. When the new name matches no pattern nothing changes
        /// here, and any old entry is left to the polling loop's existence check.
        /// </summary>
        private void FileRenamed(string fileName, string filePath, string oldFileName, string oldFilePath)
        {
            var filterMatched = FilterFile(fileName, filePath);
            if (String.IsNullOrEmpty(filterMatched))
            {
                return;
            }

            var fileInfo = GetWatcherFileInfo(oldFileName, oldFilePath, false);
            if (fileInfo != null)
            {
                fileInfo.SetFilePath(filePath);
                lock (WatcherFiles)
                {
                    WatcherFiles.Remove(oldFileName);
                    WatcherFiles[fileName] = fileInfo;
                }
            }
            else
            {
                fileInfo = GetWatcherFileInfo(fileName, filePath);
            }

            fileInfo.LastUpdated = DateTime.Now;
            fileInfo.FileState = WatcherFileState.Modified;
            fileInfo.MatchedPattern = filterMatched;
        }

        /// <summary>
        /// Returns the first pattern key whose Match accepts the name, or empty to reject. For an
        /// existing file, the later of creation and last-write time must fall on or after midnight
        /// NotOlderThan days ago, using that pattern's FileFilterItem; 0 or less turns the age
        /// check off. Example: NotOlderThan 1 on the 10th gives a cutoff of the 9th at 00:00, so a
        /// file written on the 8th is rejected. A file that no longer exists skips the age check.
        /// </summary>
        public virtual string FilterFile(string fileName, string filePath)
        {
            var exactPattern = WatcherConfig.FileFilters.Keys.FirstOrDefault(p => p.Match(fileName));
            if (String.IsNullOrEmpty(exactPattern))
            {
                return String.Empty;
            }

            var fileInfo = new FileInfo(filePath);
            if (fileInfo.ExistsEx())
            {
                var filter = WatcherConfig.FileFilters[exactPattern];
                var checkingDate = fileInfo.LastWriteTime < fileInfo.CreationTime ? fileInfo.CreationTime : fileInfo.LastWriteTime;
                if (filter.NotOlderThan > 0 && DateTime.Today.AddDays(-filter.NotOlderThan) > checkingDate)
                {
                    return String.Empty;
                }
            }

            return exactPattern;
        }

        /// <summary>
        /// Handlers get the live entry through the event args. If no handler is attached, or none
        /// sets Handled, the state returns to Normal and later passes skip the entry. With Handled
        /// set, the state is left alone, so a Created or Modified entry is offered again on the
        /// next pass.
        /// </summary>
        protected void FireFileEvent(FileWatcherFileInfo fileInfo)
        {
            var handled = false;

            if (OnFileInfoChanged != null)
            {
                var eventArgs = new FileWatcherFileInfoChangedEventArgs(fileInfo);
                OnFileInfoChanged(this, eventArgs);

                handled = eventArgs.Handled;
            }

            if (!handled)
            {
                fileInfo.FileState = WatcherFileState.Normal;
            }
        }

        public virtual FileWatcherFileInfo GetWatcherFileInfo(string fileName, string filePath)
        {
            return GetWatcherFileInfo(fileName, filePath, true);
        }

        /// <summary>
        /// Looks the name up under the shared lock. A found entry gets SetFilePath again, which
        /// recomputes FileState from disk and appends a history record, so callers set their own
        /// state afterwards. With createIfNotExist false, a missing name returns null.
        /// </summary>
        public virtual FileWatcherFileInfo GetWatcherFileInfo(string fileName, string filePath, bool createIfNotExist)
        {
            FileWatcherFileInfo fileInfo = null;

            // the events of the file system watcher and the polling thread share the dictionary
            lock (WatcherFiles)
            {
                if (WatcherFiles.ContainsKey(fileName))
                {
                    fileInfo = WatcherFiles[fileName];
                    fileInfo.SetFilePath(filePath);
                }
                else if (createIfNotExist)
                {
                    fileInfo = new FileWatcherFileInfo(filePath);
                    WatcherFiles.Add(fileName, fileInfo);
                }
            }

            return fileInfo;
        }

        private bool InitFileSystemWatcher(string path)
        {
            // Stamped before trying, so a failure also starts the REINIT_TIME_INTERVAL delay. If
            // setting Path throws, m_fileWatcher stays set with events off, so the polling thread
            // keeps running and retries.
            InitializeTime = DateTime.Now;

            try
            {
                m_fileWatcher = new FileSystemWatcher();
                m_fileWatcher.Path = path;
                // Every name passes here; pattern matching happens in FilterFile.
                m_fileWatcher.Filter = "*.*";
                m_fileWatcher.NotifyFilter = NotifyFilters.FileName
                                            | NotifyFilters.DirectoryName
                                            | NotifyFilters.LastWrite
                                            | NotifyFilters.LastAccess;
                m_fileWatcher.IncludeSubdirectories = WatcherConfig.IncludeSubDirectory;

                m_fileWatcher.Changed += new FileSystemEventHandler(m_fileWatcher_Changed);
                m_fileWatcher.Created += new FileSystemEventHandler(m_fileWatcher_Created);
                m_fileWatcher.Deleted += new FileSystemEventHandler(m_fileWatcher_Deleted);
                m_fileWatcher.Error += new ErrorEventHandler(m_fileWatcher_Error);
                m_fileWatcher.Renamed += new RenamedEventHandler(m_fileWatcher_Renamed);

                m_fileWatcher.EnableRaisingEvents = true;

                BInitialized = true;
                return true;
            }
            catch (Exception ex)
            {
                CommonLib.Helpers.JALVEVOLogging.DefaultInstance.LogException("Error in InitFileSystemWatcher.", ex);
            }

            BInitialized = false;
            return false;
        }

        /// <summary>
        /// Tears down any previous watcher, prepares the folder, then builds a new watcher. A
        /// missing local path is created and given a trailing separator. A UNC path, one with a
        /// leading \\, that is not reachable gets a share connection first. After the folder step,
        /// InitFileSystemWatcher is tried even if that step failed.
        /// </summary>
        private void InitWatcher()
        {
            if (m_fileWatcher != null)
            {
                m_fileWatcher.EnableRaisingEvents = false;
                m_fileWatcher.Dispose();
                m_fileWatcher = null;
            }

            if (WatcherConfig == null)
            {
                throw new InvalidOperationException("WatcherConfig must be initialized first.");
            }

            var path = WatcherConfig.Path.Trim();
            if (!path.StartsWith(@"\\"))
            {
                // Only IOException is caught here; other exceptions, such as
                // UnauthorizedAccessException, leave InitWatcher for the caller to handle.
                try
                {
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        path += Path.DirectorySeparatorChar;
                    }
                }
                catch (IOException ex)
                {
                    CommonLib.Helpers.JALVEVOLogging.DefaultInstance.LogException( String.Format("Cannot initialize watcher on '{0}'", path), ex);
                }
            }
            else
            {
                try
                {
                    if (!Directory.Exists(path))
                    {
                        var uri = new Uri(path);
                        if (uri.IsUnc)
                        {
                            string serverName = uri.Host;
                            // Example: \\srv\drop\in gives Host srv and AbsolutePath /drop/in,
                            // which is trimmed below to drop/in. A bare \\srv gives / and is kept
                            // as it is, since its length is 1.
                            string shareFolderName = uri.AbsolutePath.Trim();
                            if (shareFolderName.Length > 1)
                            {
                                if (shareFolderName.StartsWith("/"))
                                {
                                    shareFolderName = shareFolderName.Substring(1);
                                }
                                if (shareFolderName.EndsWith("/"))
                                {
                                    shareFolderName = shareFolderName.Substring(0, shareFolderName.Length - 1);
                                }
                            }

                            CommonLib.Helpers.JALVEVOLogging.DefaultInstance.Log(String.Format("Logging to share folder {0}", path));
                            // Matches either the path as configured or just the server name; the
                            // first match in AgentFileLogins wins.
                            var fileLogin = AgentFileLogins.FirstOrDefault( p => ( p.ServerPath == path || p.ServerPath == serverName ));
                            var userName = string.Empty;
                            var passWord = string.Empty;
                            if (fileLogin != null)
                            {
                                userName = fileLogin.UserName;
                                passWord = fileLogin.PassWord;
                            }
                            // Missing credentials fall back to user Guest with an empty password.
                            if (string.IsNullOrWhiteSpace(userName))
                            {
                                userName = "Guest";
                            }
                            if (string.IsNullOrWhiteSpace(passWord))
                            {
                                passWord = string.Empty;
                            }
                            var networkShare = new CommonLib.Helpers.NetworkShareHelpers(serverName, shareFolderName, userName, passWord);
                            int result = networkShare.Connect();
                            // The result code is only logged; watcher setup goes on whatever it
                            // is.
                            CommonLib.Helpers.JALVEVOLogging.DefaultInstance.Log(String.Format("Login result: {0}", result));
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonLib.Helpers.JALVEVOLogging.DefaultInstance.LogException(String.Format("Error process share folder '{0}'", path), ex);
                }
            }

            if (!InitFileSystemWatcher(path))
            {
                // The retry itself happens in WatcherEventProc, which checks BInitialized on every
                // pass.
                CommonLib.Helpers.JALVEVOLogging.DefaultInstance.Log(String.Format("FileSystemWatcher initialization failed. Will retry in {0} minute(s).",REINIT_TIME_INTERVAL));
            }
        }

        private void m_fileWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            if (BExit)
            {
                return;
            }

            // Only this handler logs the path; Created and Deleted events go straight to
            // FileChanged.
            CommonLib.Helpers.JALVEVOLogging.DefaultInstance.Log("File modified: " + e.FullPath);
            FileChanged(e.Name, e.FullPath, FileChangeType.Modified);
        }

        private void m_fileWatcher_Created(object sender, FileSystemEventArgs e)
        {
            if (BExit)
            {
                return;
            }

            FileChanged(e.Name, e.FullPath, FileChangeType.Created);
        }

        private void m_fileWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            if (BExit)
            {
                return;
            }

            FileChanged(e.Name, e.FullPath, FileChangeType.Deleted);
        }

        private void m_fileWatcher_Error(object sender, ErrorEventArgs e)
        {
            if (BExit)
            {
                return;
            }

            var ex = e.GetException();
            if (ex != null)
            {
                CommonLib.Helpers.JALVEVOLogging.DefaultInstance.LogException(String.Format("m_fileWatcher_Error: {0}", WatcherConfig.Path), ex);
            }            

            // An Error event, for example after the watcher's buffer overflows, clears
            // BInitialized so the polling thread later rebuilds the watcher.
            BInitialized = false;
        }

        private void m_fileWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            if (BExit)
            {
                return;
            }

            FileRenamed(e.Name, e.FullPath, e.OldName, e.OldFullPath);
        }

        public void WatcherEventProc()
        {
            const int MILISECONDS_TO_SLEEP = 1000;

            // Each pass sleeps NotifyInterval in whole seconds and checks every second whether the
            // watcher is gone. 60000 gives 60 sleeps, 2500 gives 2, and anything under 1000 gives
            // none.
            int loopNumberEvery = WatcherConfig.NotifyInterval / MILISECONDS_TO_SLEEP;

            while (!BExit)
            {
                for (int i = 0; i < loopNumberEvery; i++)
                {
                    if (m_fileWatcher == null)
                    {
                        return;
                    }

                    System.Threading.Thread.Sleep(MILISECONDS_TO_SLEEP);
                }

                if (!BInitialized)
                {
                    // Rebuilds only after REINIT_TIME_INTERVAL: with InitializeTime 10:00:00, a
                    // pass at 10:00:40 waits and one at 10:01:05 calls InitWatcher.
                    if(DateTime.Now.AddMinutes(-REINIT_TIME_INTERVAL) > InitializeTime)
                    {
                        InitWatcher();
                    }
                    
                    continue;
                }

                if (m_fileWatcher == null)
                {
                    return;
                }

                lock (WatcherFiles)
                {
                    // This continue goes back to sleeping. While paused or with an empty table,
                    // nothing is reported, and the ProcessExistentFiles call below is not reached
                    // either.
                    if (!m_fileWatcher.EnableRaisingEvents || !WatcherFiles.Any())
                    {
                        continue;
                    }
                }

                if (!BWorking)
                {
                    // Entering the working window rescans the folder, so files that arrived
                    // outside it are reported.
                    if (WatcherConfig.StartTime <= DateTime.Now.TimeOfDay && WatcherConfig.EndTime >= DateTime.Now.TimeOfDay)
                    {
                        BWorking = true;
                        ProcessExistentFiles();
                    }
                }

                // Both ends are inclusive; with StartTime after EndTime this is never true.
                BWorking = WatcherConfig.StartTime <= DateTime.Now.TimeOfDay && WatcherConfig.EndTime >= DateTime.Now.TimeOfDay;

                if (!BWorking)
                {
                    continue;
                }

                string[] watcherFiles;
                lock (WatcherFiles)
                {
                    // Keys are copied so events can change the table while the loop runs. Each key
                    // is looked up again under the lock and skipped if it was removed meanwhile.
                    watcherFiles = WatcherFiles.Keys.ToArray();
                }

                foreach (var file in watcherFiles)
                {
                    FileWatcherFileInfo fileInfo;
                    lock (WatcherFiles)
                    {
                        if (!WatcherFiles.ContainsKey(file))
                        {
                            continue;
                        }

                        fileInfo = WatcherFiles[file];
                    }
                    // Entries in Unknown or NotExist state, without a FileInfo, or whose file
                    // fails ExistsEx are dropped and never reported.
                    var removeFile = fileInfo.FileState == WatcherFileState.Unknown || fileInfo.FileState == WatcherFileState.NotExist;

                    if (fileInfo.WatcherFileInfo == null || !fileInfo.WatcherFileInfo.ExistsEx())
                    {
                        removeFile = true;
                    }

                    if (removeFile)
                    {
                        lock (WatcherFiles)
                        {
                            WatcherFiles.Remove(file);
                        }
                        CommonLib.Helpers.JALVEVOLogging.DefaultInstance.Log( String.Format("Removing watched file: {0}", file) );
                        continue;
                    }

                    var hasChange = false;

                    // Only Created and Modified entries can fire. Example with the default 10 s:
                    // updated at 10:00:05, a pass at 10:00:10 skips the entry, and the next pass
                    // fires it if the file is not locked. LastUpdated at MinValue means
                    // FileChanged or FileRenamed never touched the entry, and it skips the wait.
                    // Any other state, including Normal after a report, is only logged.
                    switch (fileInfo.FileState)
                    {
                        case WatcherFileState.Created:
                        case WatcherFileState.Modified:
                            //if file is changed/created within the file state check interval, skip file locked check

                            if (fileInfo.LastUpdated == DateTime.MinValue || DateTime.Now.AddMilliseconds(-WatcherConfig.FileStateCheckInterval) > fileInfo.LastUpdated)
                            {
                                if (!fileInfo.WatcherFileInfo.IsFileLocked())
                                {
                                    hasChange = true;
                                }
                                else
                                {
                                    CommonLib.Helpers.JALVEVOLogging.DefaultInstance.Log( String.Format("File is locked: {0}", file) );
                                }
                            }
                            break;

                        default:
                            CommonLib.Helpers.JALVEVOLogging.DefaultInstance.Log( String.Format("Ignored processing watched file because of unknown state: {0}", file) );
                            break;
                    }

                    if (!hasChange)
                    {
                        continue;
                    }

                    try
                    {
                        // Handler exceptions are logged here so one file cannot stop the loop or
                        // end the thread.
                        FireFileEvent(fileInfo);
                    }
                    catch (Exception ex)
                    {
                        CommonLib.Helpers.JALVEVOLogging.DefaultInstance.LogException("FileWatcher.WatcherEventProc", ex);
                    }
                }
            }
        }
    }
}
