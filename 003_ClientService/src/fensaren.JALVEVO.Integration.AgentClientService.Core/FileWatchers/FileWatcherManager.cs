/*
 * Keeps a set of file watchers keyed by trimmed path and passes their change events on through one
 * OnFileChanged event, after checking the working hours and the uploaded-file state. AddWatcher
 * creates or reuses a watcher for each path and adds filter patterns to it. Once the UNC-path cap
 * is reached, each further new UNC path gets its own config inside one shared FileListWatcher,
 * which is stored under a reserved key. Each watcher's OnFileInfoChanged goes to
 * fileWatcher_OnFileInfoChanged, which asks FileWatcherStateManager whether the file was already
 * uploaded, raises OnFileChanged and records the file's state. Stop saves that state to disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fensaren.JALVEVO.Integration.CommonLib.Helpers;
using fensaren.JALVEVO.Integration.CommonLib.Extension;
using System.IO;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.FileWatchers
{
    public class FileWatcherManager
    {
        /// <summary>
        /// Cap on keys beginning with a double backslash. With 38 such keys a new UNC path still
        /// gets its own watcher, making 39; the next new UNC path goes to the shared
        /// FileListWatcher.
        /// </summary>
        private const int MAX_WATCHING_NETWORK_PATH_COUNT = 39;
        /// <summary>
        /// Starts with '$', so the UNC count in AddWatcher never counts this entry.
        /// </summary>
        private const string FILE_LIST_WATCHER_KEY = "$FileListWatcher$";

        /// <summary>
        /// Copied into each new config. Setting these properties directly does not update existing
        /// watchers; SetWorkingTime does.
        /// </summary>
        public TimeSpan StartWorkingTime { get; set; }
        public TimeSpan EndWorkingTime { get; set; }

        private Dictionary<string, FileWatcher> m_fileWatchers;
        public event WatcherFileChangedEventHandler OnFileChanged;
        public FileWatcherManager()
        {
            m_fileWatchers = new Dictionary<string, FileWatcher>();
        }

        /// <summary>
        /// The shared FileListWatcher counts as one entry, however many paths it holds.
        /// </summary>
        public int Count
        {
            get { return (m_fileWatchers == null ? 0 : m_fileWatchers.Count); }
        }

        /// <summary>
        /// Returns null for an unknown key instead of throwing. Overflow UNC paths are not keys, so
        /// they return null here.
        /// </summary>
        public FileWatcher this[string watcherKey]
        {
            get
            {
                return GetWatcher(watcherKey);
            }
        }

        /// <summary>
        /// Returns null for a blank path. Keys use the default case-sensitive string comparison, so
        /// paths differing only in case get separate watchers.
        /// </summary>
        public FileWatcher AddWatcher(string path, string pattern, int notOlderThan)
        {
            JALVEVOLogging.DefaultInstance.Log(string.Format("AddWatcher on {0} with pattern {1}", path, pattern));

            if (string.IsNullOrWhiteSpace(path))
            {
                JALVEVOLogging.DefaultInstance.Log("Path cannot be null");
                return null;
            }

            // trim path text
            path = path.Trim();

            bool isNew = false;
            FileWatcher fw = null;

            // Taken when the path is already watched, is not UNC, or the UNC count is below the
            // cap. An existing UNC path keeps its own watcher even when the cap is reached.
            if (m_fileWatchers.ContainsKey(path) || !path.StartsWith(@"\\")
                || m_fileWatchers.Keys.Count(p => p.StartsWith(@"\\")) < MAX_WATCHING_NETWORK_PATH_COUNT)
            {
                // Path include IP or IPv6 addresses (like \\192.168.0.1\folder1 or \\FE80::200:3FFF:FE0F:7428\a) 
                // is not supported by Native FileSystemWatcher
                // Only DNS Names (like \\AppDB\c$) are supported.
                if (m_fileWatchers.ContainsKey(path))
                {
                    // A reused watcher keeps its original NotOlderThan and working times. Only a
                    // new pattern can be added to it.
                    fw = m_fileWatchers[path];
                }
                else
                {
                    fw = new FileWatcher()
                    {
                        WatcherConfig = new FileWatcherConfig()
                        {
                            Path = path,
                            FileFilters = new Dictionary<string, FileFilterItem>(),
                            NotOlderThan = notOlderThan,
                            StartTime = StartWorkingTime,
                            EndTime = EndWorkingTime
                        }
                    };

                    // Subscribed before the watcher is stored, so every stored watcher reports to
                    // this manager.
                    fw.OnFileInfoChanged += new FileWatcherFileInfoChangedEventHandler(fileWatcher_OnFileInfoChanged);
                    m_fileWatchers.Add(path, fw);
                    isNew = true;
                }

                // add pattern
                if (!fw.WatcherConfig.FileFilters.ContainsKey(pattern))
                {
                    // A pattern that is already present keeps the NotOlderThan it was first added
                    // with.
                    fw.WatcherConfig.FileFilters.Add(pattern, new FileFilterItem() { FileFilter = pattern, NotOlderThan = notOlderThan });
                }
            }
            else if (!m_fileWatchers.ContainsKey(FILE_LIST_WATCHER_KEY))
            {
                // the count of watching network path has exceeded the maximum value
                string msg = string.Format("Number of network shared folder {0} is exceeded. Switching to extented FileListWatcher.", MAX_WATCHING_NETWORK_PATH_COUNT);
                JALVEVOLogging.DefaultInstance.Log(msg);

                // Add a file list watcher.
                // File List Watcher is suitable suitable for this case because it doesn't rely on Native File System Watcher
                // It support computer-name with iP or IPv6 address
                var fileListWatcher = new FileListWatcher();
                // The first overflow path's config becomes both the first entry of
                // FileWatcherConfigs and the current WatcherConfig.
                var watcherConfig = new FileWatcherConfig()
                {
                    Path = path,
                    FileFilters = new Dictionary<string, FileFilterItem>(),
                    NotOlderThan = notOlderThan,
                    StartTime = StartWorkingTime,
                    EndTime = EndWorkingTime
                };
                watcherConfig.FileFilters.Add(pattern, new FileFilterItem() { FileFilter = pattern, NotOlderThan = notOlderThan });
                fileListWatcher.FileWatcherConfigs.Add(watcherConfig);
                fileListWatcher.WatcherConfig = watcherConfig;

                fw = fileListWatcher;
                fw.OnFileInfoChanged += new FileWatcherFileInfoChangedEventHandler(fileWatcher_OnFileInfoChanged);
                // Stored under the reserved key, not the path, so RemoveWatcher(path) does not
                // affect overflow paths.
                m_fileWatchers.Add(FILE_LIST_WATCHER_KEY, fw);
            }
            else
            {
                fw = m_fileWatchers[FILE_LIST_WATCHER_KEY];

                // Each overflow path has its own config inside the shared watcher, looked up by
                // path.
                var watcherConfig = fw.GetWatcherConfig(path);
                if (watcherConfig == null)
                {
                    watcherConfig = new FileWatcherConfig()
                    {
                        Path = path,
                        FileFilters = new Dictionary<string, FileFilterItem>(),
                        NotOlderThan = notOlderThan,
                        StartTime = StartWorkingTime,
                        EndTime = EndWorkingTime
                    };

                    fw.SetWatcherConfig(watcherConfig);
                    // WatcherConfig is moved to the newest config, so it always refers to the most
                    // recently added overflow path.
                    fw.WatcherConfig = watcherConfig;
                }

                // add pattern
                if (!watcherConfig.FileFilters.ContainsKey(pattern))
                {
                    watcherConfig.FileFilters.Add(pattern, new FileFilterItem() { FileFilter = pattern, NotOlderThan = notOlderThan });
                }
            }

            // Only a newly created per-path watcher starts here. The shared FileListWatcher is
            // started by ProcessExistentFiles.
            if (isNew)
            {
                // start watching
                fw.StartWatch();
            }

            return fw;
        }

        /// <summary>
        /// Unsubscribes before stopping, so events raised during shutdown are not passed on. Unlike
        /// Stop, this does not save file states.
        /// </summary>
        public void ClearWatcher()
        {

            foreach (var watcherItem in m_fileWatchers)
            {
                watcherItem.Value.OnFileInfoChanged -= fileWatcher_OnFileInfoChanged;
                watcherItem.Value.StopWatch();
            }

            this.m_fileWatchers.Clear();
        }

        /// <summary>
        /// Scans each watcher's existing files first, then starts the shared FileListWatcher if it
        /// is not already watching, because AddWatcher never starts it.
        /// </summary>
        public void ProcessExistentFiles()
        {
            foreach (var watcherItem in m_fileWatchers)
            {
                watcherItem.Value.ProcessExistentFiles();

                if (watcherItem.Key == FILE_LIST_WATCHER_KEY && watcherItem.Value.WatcherState != FileWatcherStatus.Watching)
                {
                    // start watching
                    watcherItem.Value.StartWatch();
                }
            }
        }

        /// <summary>
        /// Returns true when there is no subscriber or no handler set Handled, and false when one
        /// did. The caller treats true as "processed".
        /// </summary>
        public bool NotifyFileChanged(FileWatcher fileWatcher, FileWatcherFileInfo fileInfo)
        {
            bool result = true;

            if (OnFileChanged != null)
            {
                var args = new WatcherFileChangedEventArgs(fileInfo, fileWatcher);
                OnFileChanged(this, args);

                if (args.Handled)
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Watchers stay registered and subscribed, so Start can resume them.
        /// </summary>
        public void PauseWatchers()
        {
            foreach (var watcherItem in m_fileWatchers)
            {
                watcherItem.Value.StopWatch();
            }
        }

        /// <summary>
        /// Remove on a missing key does nothing, so unknown keys are ignored.
        /// </summary>
        public void RemoveWatcher(string watcherKey)
        {
            if (m_fileWatchers.ContainsKey(watcherKey))
            {
                var fw = m_fileWatchers[watcherKey];
                fw.OnFileInfoChanged -= fileWatcher_OnFileInfoChanged;
                fw.StopWatch();
            }

            m_fileWatchers.Remove(watcherKey);
        }

        public void Start()
        {
            StartWatchers();
            JALVEVOLogging.DefaultInstance.Log("File Watcher Manager started.");
        }

        public void Stop()
        {
            StopWatchers();
            // Writes the in-memory file states to the state file.
            FileWatcherStateManager.Dispose();
            JALVEVOLogging.DefaultInstance.Log("File Watcher Manager stopped.");
        }


        void fileWatcher_OnFileInfoChanged(object source, FileWatcherFileInfoChangedEventArgs e)
        {
            JALVEVOLogging.DefaultInstance.Log("File changed: " + e.FileInfo.WatcherFileInfo.FullName);

            // Check for working time
            DateTime now = DateTime.Now;
            // Example: with a window of 08:00 to 18:00, an event at 19:30 fails the end check and
            // is skipped.
            if (DateTime.Today.Add(StartWorkingTime) > now || DateTime.Today.Add(EndWorkingTime) < now)
            {
                // Nothing is recorded, so the same file is processed if an event for it arrives
                // inside the window.
                e.Handled = false;
                JALVEVOLogging.DefaultInstance.Log(string.Format("FileWatcherManager's paused time. File is not upload to Agent Server: {0}", e.FileInfo.WatcherFileInfo.FullName));
                return;
            }

            // If file has already been uploaded successfully,
            // then don't process it anymore.
            bool isProcessed = true;
            if (!FileWatcherStateManager.IsFileUploaded(e.FileInfo.WatcherFileInfo.FullName))
            {
                // Save new file state
                var fileInfo = new FileInfoItem()
                {
                    FileName = e.FileInfo.WatcherFileInfo.Name,
                    FullPath = e.FileInfo.WatcherFileInfo.FullName
                };

                // The size and times are filled in only for an existing file; otherwise they are
                // left unset on the stored item.
                if (e.FileInfo.WatcherFileInfo.ExistsEx())
                {
                    fileInfo.CreatedTime = e.FileInfo.WatcherFileInfo.CreationTime;
                    fileInfo.ModifiedTime = e.FileInfo.WatcherFileInfo.LastWriteTime;
                    fileInfo.FileSize = e.FileInfo.WatcherFileInfo.Length;
                    fileInfo.Exist = true;
                }

                // notify file changed
                isProcessed = NotifyFileChanged(source as FileWatcher, e.FileInfo);
                // State is recorded only when no handler set Handled, so a handled file is not
                // marked as uploaded and can be processed again.
                if (isProcessed)
                {
                    FileWatcherStateManager.AddFileState(fileInfo);
                }
            }
            else
            {
                JALVEVOLogging.DefaultInstance.Log(string.Format("File has already been uploaded: {0}", e.FileInfo.WatcherFileInfo.FullName));
            }

            // True only when a subscriber set Handled. Skipped, already-uploaded files leave this
            // false.
            e.Handled = !isProcessed;
        }


        FileWatcher GetWatcher(string watcherKey)
        {
            if (m_fileWatchers.ContainsKey(watcherKey))
            {
                return m_fileWatchers[watcherKey];
            }
            else
            {
                return null;
            }
        }

        void StartWatchers()
        {
            foreach (var item in m_fileWatchers)
            {
                item.Value.StartWatch();
            }
        }

        void StopWatchers()
        {
            foreach (var item in m_fileWatchers)
            {
                item.Value.StopWatch();
            }
        }

        /// <summary>
        /// Pushes the new window to every stored watcher, including the shared FileListWatcher and
        /// all its configs, and updates the manager's own check.
        /// </summary>
        public void SetWorkingTime(TimeSpan startTime, TimeSpan endTime)
        {
            StartWorkingTime = startTime;
            EndWorkingTime = endTime;

            foreach (var item in m_fileWatchers)
            {
                item.Value.SetWorkingTime(startTime, endTime);
            }
        }
    }
}
