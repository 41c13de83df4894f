using System;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.FileWatchers
{
    /// <summary>
    /// Handles a watched file that is ready to be processed (raised by FileWatcherManager).
    /// </summary>
    public delegate void WatcherFileChangedEventHandler(object source, WatcherFileChangedEventArgs e);

    /// <summary>
    /// Handles a watched file whose state changed (raised by a FileWatcher).
    /// </summary>
    public delegate void FileWatcherFileInfoChangedEventHandler(object source, FileWatcherFileInfoChangedEventArgs e);

    /// <summary>
    /// State of a watched file; Locked is combined with the other states.
    /// </summary>
    [Flags]
    public enum WatcherFileState
    {
        /// <summary>
        /// Normal means idle or already delivered. The polling loop raises events only for Created
        /// and Modified.
        /// </summary>
        Normal = 0,
        NotExist = 1,
        Locked = 2,
        Unknown = 4,
        Created = 8,
        Deleted = 16,
        Modified = 32
    }

    /// <summary>
    /// State of a watcher.
    /// </summary>
    public enum FileWatcherStatus
    {
        /// <summary>
        /// Unknown means no FileSystemWatcher exists. StartWatch creates one only in this state.
        /// </summary>
        Unknown,
        Watching,
        Paused
    }

    /// <summary>
    /// Kind of change seen on a watched file.
    /// </summary>
    public enum FileChangeType
    {
        Created,
        Deleted,
        Modified,
        Unknown
    }
}
