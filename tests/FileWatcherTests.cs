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

    public class WorkingTimeTests
    {
        [Fact]
        public void OutsideTheWorkingTimeNoFileIsReported()
        {
            var folder = TestServers.NewFolder("afterhours");
            File.WriteAllText(Path.Combine(folder, "late.csv"), "1");
            var now = DateTime.Now.TimeOfDay;
            var manager = new FileWatcherManager();
            var reported = 0;
            manager.OnFileChanged += (sender, e) => reported++;
            if (now < TimeSpan.FromHours(12))
            {
                manager.SetWorkingTime(now.Add(TimeSpan.FromHours(1)), now.Add(TimeSpan.FromHours(2)));
            }
            else
            {
                manager.SetWorkingTime(now.Subtract(TimeSpan.FromHours(2)), now.Subtract(TimeSpan.FromHours(1)));
            }
            try
            {
                manager.AddWatcher(folder, "*.csv", 1);
                manager.ProcessExistentFiles();

                Assert.True(TestServers.Logged("File changed detected, but Agent is not in Working time period"));
                System.Threading.Thread.Sleep(65000);
                Assert.Equal(0, reported);
            }
            finally
            {
                manager.ClearWatcher();
            }
        }
    }
}
