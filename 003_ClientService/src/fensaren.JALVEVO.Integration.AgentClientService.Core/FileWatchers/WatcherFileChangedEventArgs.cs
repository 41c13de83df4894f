using System;
using System.IO;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.FileWatchers
{
    public class WatcherFileChangedEventArgs : EventArgs
    {
        public WatcherFileChangedEventArgs(FileWatcherFileInfo fileInfo, FileWatcher fileWatcher)
        {
            this.FileInfo = fileInfo;
            this.FileWatcher = fileWatcher;
            this.Handled = false;
        }

        public bool Handled { get; set; }
        public FileWatcherFileInfo FileInfo { get; private set; }
        public FileWatcher FileWatcher { get; private set; }
    }
}
