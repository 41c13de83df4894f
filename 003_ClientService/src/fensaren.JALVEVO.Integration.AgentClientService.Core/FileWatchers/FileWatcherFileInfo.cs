/*
 * Holds the data FileWatcher works with: its configuration with defaults, the per-file entry kept
 * in WatcherFiles, and the event arguments passed to OnFileInfoChanged. An entry reads its file's
 * existence and lock state from disk each time its path is set, and appends a history snapshot.
 */
using System;
using System.Collections.Generic;
using System.IO;
using fensaren.JALVEVO.Integration.CommonLib.Extension;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.FileWatchers
{
    public class FileWatcherFileInfoChangedEventArgs : EventArgs
    {
        public FileWatcherFileInfoChangedEventArgs(FileWatcherFileInfo fileInfo)
        {
            FileInfo = fileInfo;
        }

        public FileWatcherFileInfo FileInfo { get; private set; }
        /// <summary>
        /// Left false, FireFileEvent resets the entry to Normal after the event; set true, the
        /// entry keeps its state.
        /// </summary>
        public bool Handled { get; set; }
    }

    public class FileWatcherConfig
    {
        public string Path { get; set; }
        public Dictionary<string, FileFilterItem> FileFilters { get; set; }
        public bool IncludeSubDirectory { get; set; }

        /// <summary>
        /// Milliseconds; the polling thread uses it in whole seconds, 60000 by default.
        /// </summary>
        public int NotifyInterval { get; set; }
        /// <summary>
        /// Milliseconds that a created or modified file must stay untouched before it is reported.
        /// </summary>
        public int FileStateCheckInterval { get; set; }
        public int NotOlderThan { get; set; }

        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }

        public FileWatcherConfig()
        {
            Path = string.Empty;
            FileFilters = new Dictionary<string, FileFilterItem>();
            IncludeSubDirectory = false;
            NotifyInterval = 60 * 1000;
            FileStateCheckInterval = 10 * 1000;
            NotOlderThan = 1;
            // 6.25 hours is 06:15 and 12.25 is 12:15. FileWatcher treats both ends as inclusive,
            // and the window cannot span midnight.
            StartTime = TimeSpan.FromHours(06.25);
            EndTime = TimeSpan.FromHours(12.25);
        }
    }

    public class FileWatcherFileInfo
    {
        public FileWatcherFileInfo() : this(string.Empty) {}

        public FileWatcherFileInfo(string filePath)
        {
            LastUpdated = DateTime.MinValue;
            FileInfoHistory = new List<FileWatcherFileInfoHistory>();
            MatchedPattern = string.Empty;

            SetFilePath(filePath);
        }

        public List<FileWatcherFileInfoHistory> FileInfoHistory { get; set; }
        public WatcherFileState FileState { get; set; }
        public DateTime LastUpdated { get; set; }

        public FileInfo WatcherFileInfo { get; set; }
        public string MatchedPattern { get; set; }

        private bool FileExist { get { return WatcherFileInfo != null && WatcherFileInfo.Exists; } }
        private bool FileLocked { get { return WatcherFileInfo.IsFileLocked(); } }

        public void ClearFileHistory()
        {
            FileInfoHistory.Clear();
        }

        /// <summary>
        /// Builds a snapshot of the current state and file times, then appends it; the size is
        /// added only when ExistsEx is true.
        /// </summary>
        public void SaveHistory()
        {
            var history = new FileWatcherFileInfoHistory()
			{
				FileState = FileState,
				LastUpdated = LastUpdated,
				WatcherFileInfo = new FileInfoItem()
				{
					FileName = WatcherFileInfo.Name,
					Exist = WatcherFileInfo.Exists,
					FullPath = WatcherFileInfo.FullName,
					CreatedTime = WatcherFileInfo.CreationTime,
					ModifiedTime = WatcherFileInfo.LastWriteTime
				}
			};

            if (WatcherFileInfo.ExistsEx())
            {
                history.WatcherFileInfo.CreatedTime = WatcherFileInfo.CreationTime;
                history.WatcherFileInfo.ModifiedTime = WatcherFileInfo.LastWriteTime;
                history.WatcherFileInfo.FileSize = WatcherFileInfo.Length;
            }

            FileInfoHistory.Add(history);
        }

        /// <summary>
        /// A blank path gives no FileInfo, state NotExist and no history record. Otherwise the
        /// state is Normal or NotExist, with Locked combined in when the file is locked, and a
        /// snapshot is appended. History therefore grows with every lookup until ClearFileHistory
        /// is called.
        /// </summary>
        public void SetFilePath(string filePath)
        {
            WatcherFileInfo = !string.IsNullOrWhiteSpace(filePath) ? new FileInfo(filePath) : null;
            FileState = FileExist ? WatcherFileState.Normal : WatcherFileState.NotExist;

            if (FileState != WatcherFileState.NotExist)
            {
                FileState |= FileLocked ? WatcherFileState.Locked : WatcherFileState.Normal;
            }

            if (WatcherFileInfo != null)
            {
                SaveHistory();
            }
        }
    }
}
