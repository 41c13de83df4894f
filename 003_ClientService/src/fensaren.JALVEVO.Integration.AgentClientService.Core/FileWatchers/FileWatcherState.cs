/*
 * Records which watched files have been passed on, keyed by full path, in a static dictionary.
 * Init loads the dictionary from FileStates.txt in the executable's folder, and Dispose writes it
 * back. AddFileState marks a file as Normal after it has been handled. IsFileUploaded compares the
 * stored size and the later of the stored created/modified times with the file on disk. Setting
 * MaxDayCount, and every save, removes entries older than that many days. Before Init runs, the
 * dictionary is the empty one created by the static constructor.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using fensaren.JALVEVO.Integration.CommonLib.Helpers;
using fensaren.JALVEVO.Integration.CommonLib.Extension;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.FileWatchers
{
    /// <summary>
    /// Element of the serialized state list. FilePath is derived from FileInfo and becomes the
    /// dictionary key on load.
    /// </summary>
    public class FileWatcherState
    {
        public string FilePath
        {
            get
            {
                if (FileInfo == null)
                {
                    return string.Empty;
                }
                else
                {
                    return FileInfo.FullPath;
                }
            }
        }

        public WatcherFileState State { get; set; }

        public FileInfoItem FileInfo { get; set; }
    }

    public class FileWatcherStateManager
    {
        private const string STATE_FILE_NAME = "FileStates.txt";
        /// <summary>
        /// int.MaxValue means "no limit": FilterStateData returns early instead of computing a date
        /// that far back.
        /// </summary>
        private static int m_maxDayCount = int.MaxValue;

        static FileWatcherStateManager()
        {
            FileWatcherStates = new Dictionary<string, FileWatcherState>();
        }

        static Dictionary<string, FileWatcherState> FileWatcherStates { get; set; }

        /// <summary>
        /// Setting this trims the stored states at once.
        /// </summary>
        public static int MaxDayCount
        {
            get
            {
                return m_maxDayCount;
            }
            set
            {
                m_maxDayCount = value;
                FilterStateData();
            }
        }

        private static void FilterStateData()
        {
            if (m_maxDayCount == int.MaxValue)
                return;

            // With 30, minDate is today's midnight minus 30 days. A file whose later time is 31
            // days back is removed; one at 29 days is kept.
            DateTime minDate = DateTime.Today.AddDays(m_maxDayCount * -1);

            // remove unwanted information
            var deleteList = FileWatcherStates.Values.Where(stateObject =>
                (stateObject.FileInfo.CreatedTime > stateObject.FileInfo.ModifiedTime ? stateObject.FileInfo.CreatedTime : stateObject.FileInfo.ModifiedTime) < minDate)
                .Select(stateObject => stateObject.FilePath).ToList();

            // The paths are collected into a list first, because removing entries while
            // enumerating Values would throw.
            foreach (string filePath in deleteList)
            {
                FileWatcherStates.Remove(filePath);
            }
        }

        private static string StateFilePath
        {
            get
            {
                return Path.Combine(AssemblyHelpers.ExecutableFolderPath, STATE_FILE_NAME);
            }
        }

        /// <summary>
        /// Replaces any earlier state for the same path, resetting it to Normal with the new size
        /// and times.
        /// </summary>
        public static void AddFileState(FileInfoItem fileInfo)
        {
            var state = new FileWatcherState() { FileInfo = fileInfo, State = WatcherFileState.Normal };
            if (!FileWatcherStates.ContainsKey(fileInfo.FullPath))
                FileWatcherStates.Add(fileInfo.FullPath, state);
            else
                FileWatcherStates[fileInfo.FullPath] = state;
        }

        /// <summary>
        /// Only saves; the in-memory dictionary stays as it is.
        /// </summary>
        public static void Dispose()
        {
            SaveWatcherStates(FileWatcherStates, StateFilePath);
        }

        /// <summary>
        /// Replaces the dictionary wholesale, discarding any states added before this call.
        /// </summary>
        public static void Init()
        {
            FileWatcherStates = LoadFileWatcherStates(StateFilePath);
        }

        /// <summary>
        /// True only if a Normal state exists, the file exists now with the same size, and its
        /// later created/modified time is not after the stored one. Example: stored 100 bytes at
        /// 10:00; the file unchanged returns true, rewritten at 10:05 returns false, deleted
        /// returns false.
        /// </summary>
        public static bool IsFileUploaded(string fullPath)
        {
            var foundState = GetWatcherState(fullPath);

            if (foundState == null)
            {
                // not exist
                return false;
            }

            if (foundState.State != WatcherFileState.Normal)
            {
                // file is not in normal state
                return false;
            }

            // check file is curently exist or not
            var fInfo = new FileInfo(fullPath);
            if (fInfo.ExistsEx())
            {
                if (fInfo.Length != foundState.FileInfo.FileSize)
                {
                    return false;
                }

                var foundLastModified = fInfo.LastWriteTime < fInfo.CreationTime ? fInfo.CreationTime : fInfo.LastWriteTime;
                var fileStateLastModified = foundState.FileInfo.ModifiedTime < foundState.FileInfo.CreatedTime ? foundState.FileInfo.CreatedTime : foundState.FileInfo.ModifiedTime;

                if (foundLastModified <= fileStateLastModified)
                {
                    return true;
                }
            }

            return false;
        }

        private static FileWatcherState GetWatcherState(string fullPath)
        {
            // Guards against a null dictionary.
            if (FileWatcherStates != null && FileWatcherStates.Count > 0 && FileWatcherStates.ContainsKey(fullPath))
            {
                return FileWatcherStates[fullPath];
            }

            return null;
        }

        private static Dictionary<string, FileWatcherState> LoadFileWatcherStates(string filePath)
        {
            return LoadFileWatcherStates(filePath, false);
        }

        /// <summary>
        /// ToDictionary throws if two stored entries share a FilePath; two entries with null
        /// FileInfo both map to the empty string.
        /// </summary>
        private static Dictionary<string, FileWatcherState> LoadFileWatcherStates(string filePath, bool deleteAfterDone)
        {
            Dictionary<string, FileWatcherState> results = null;
            var fileInfo = new FileInfo(filePath);

            if (fileInfo.ExistsEx())
            {
                var states = FileSerializeHelpers.DeSerializeObject<List<FileWatcherState>>(filePath);

                if (states != null)
                {
                    results = states.ToDictionary(x => x.FilePath);
                }
            }

            if (deleteAfterDone)
            {
                try
                {
                    File.Delete(filePath);
                }
                catch (Exception ex)
                {
                    JALVEVOLogging.DefaultInstance.LogException(string.Format("Cannot delete state file: {0}", filePath), ex);
                }
            }

            // A missing file or a null deserialization result gives an empty dictionary, so
            // callers never receive null.
            if (results == null)
            {
                results = new Dictionary<string, FileWatcherState>();
            }

            return results;
        }

        /// <summary>
        /// FilterStateData trims the static dictionary, which is the same one Dispose passes in. A
        /// failed save is only logged.
        /// </summary>
        private static void SaveWatcherStates(Dictionary<string, FileWatcherState> fileWatcherStates, string filePath)
        {
            JALVEVOLogging.DefaultInstance.Log(string.Format("Saving watcher states to {0}", filePath));

            // remove unwanted information
            FilterStateData();

            bool result = FileSerializeHelpers.SerializeObject<List<FileWatcherState>>(fileWatcherStates.Values.ToList(), filePath);

            if (result)
            {
                JALVEVOLogging.DefaultInstance.Log("Watcher states saved.");
            }
            else
            {
                JALVEVOLogging.DefaultInstance.Log("Cannot save watcher states.");
            }

        }

    }
}
