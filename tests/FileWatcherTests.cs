using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using fensaren.JALVEVO.Integration.AgentClientService.Core.FileWatchers;
using Xunit;

namespace Backend.Tests
{
    public class FileWatcherTests
    {
        [Fact]
        public void PastThirtyNineNetworkFoldersThePollingFileListWatcherReportsMatchingFiles()
        {
            var folder = TestServers.NewFolder("listwatched");
            File.WriteAllText(Path.Combine(folder, "night.csv"), "1");
            File.WriteAllText(Path.Combine(folder, "night.txt"), "not matching");
            var reported = new List<WatcherFileChangedEventArgs>();
            var manager = new FileWatcherManager();
            manager.SetWorkingTime(TimeSpan.Zero, TimeSpan.FromDays(1).Subtract(TimeSpan.FromSeconds(1)));
            manager.OnFileChanged += (sender, e) => { lock (reported) reported.Add(e); };
            try
            {
                for (int i = 0; i < 39; i++)
                {
                    manager.AddWatcher(string.Format(@"\\nohost{0}\share", i), "*.csv", 1);
                }
                var watcher = manager.AddWatcher(folder, "*.csv", 1);
                manager.ProcessExistentFiles();

                Assert.IsType<FileListWatcher>(watcher);
                TestServers.WaitFor(() => { lock (reported) return reported.Count > 0; }, 90, "the file list watcher");
                var change = reported.Single();
                Assert.Equal(Path.Combine(folder, "night.csv"), change.FileInfo.WatcherFileInfo.FullName);
                Assert.Same(watcher, change.FileWatcher);
                Assert.Equal(folder, change.FileWatcher.GetWatcherConfig(folder).Path);
            }
            finally
            {
                manager.ClearWatcher();
            }
        }
    }
}
