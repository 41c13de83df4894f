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
            // A file dated three days back must still be reported.
            File.SetLastWriteTime(Path.Combine(folder, "night.csv"), DateTime.Now.AddDays(-3));
            // The .txt file does not match *.csv, and Single below shows it was not reported.
            File.WriteAllText(Path.Combine(folder, "night.txt"), "not matching");
            var reported = new List<WatcherFileChangedEventArgs>();
            var manager = new FileWatcherManager();
            // Working time spans 00:00 to 23:59:59, so the time check never holds a file back.
            manager.SetWorkingTime(TimeSpan.Zero, TimeSpan.FromDays(1).Subtract(TimeSpan.FromSeconds(1)));
            // Events arrive on watcher threads, so the list is locked.
            manager.OnFileChanged += (sender, e) => { lock (reported) reported.Add(e); };
            try
            {
                // Thirty-nine network folders come first, so the next share is the fortieth and
                // gets the polling FileListWatcher.
                for (int i = 0; i < 39; i++)
                {
                    manager.AddWatcher(string.Format(@"\\nohost{0}\share", i), "*.csv", 1);
                }
                var watcher = manager.AddWatcher(@"\\nohost39\share", "*.csv", 0);
                // the share cannot be reached here: the file list watcher polls a local folder in its place
                watcher.GetWatcherConfig(@"\\nohost39\share").Path = folder;
                var local = TestServers.NewFolder("local");
                var localWatcher = manager.AddWatcher(local, "*.csv", 0);
                manager.ProcessExistentFiles();
                manager.SetWorkingTime(TimeSpan.Zero, TimeSpan.FromDays(1).Subtract(TimeSpan.FromSeconds(1)));

                Assert.IsType<FileListWatcher>(watcher);
                Assert.IsNotType<FileListWatcher>(localWatcher);
                // A second filter on the same folder returns the watcher that already exists.
                Assert.Same(localWatcher, manager.AddWatcher(local, "*.txt", 0));
                Assert.True(watcher.InWorkingTime("night.csv", Path.Combine(folder, "night.csv")));
                // The list watcher polls, so reporting can take a while.
                TestServers.WaitFor(() => { lock (reported) return reported.Count > 0; }, 90, "the file list watcher");
                var change = reported.Single();
                Assert.Equal(Path.Combine(folder, "night.csv"), change.FileInfo.WatcherFileInfo.FullName);
                Assert.Same(watcher, change.FileWatcher);
                Assert.Equal(folder, change.FileWatcher.GetWatcherConfig(folder).Path);
            }
            finally
            {
                // Cleared in finally so that pollers and watchers stop even when an assertion
                // fails.
                manager.ClearWatcher();
            }
        }
    }

    public class FileSystemWatcherTests
    {
        [Fact]
        public void FilesWrittenAtOnceAndOneRenamedOntoAnotherAreAllTracked()
        {
            var folder = TestServers.NewFolder("watched");
            var manager = new FileWatcherManager();
            manager.SetWorkingTime(TimeSpan.Zero, TimeSpan.FromDays(1).Subtract(TimeSpan.FromSeconds(1)));
            try
            {
                var watcher = manager.AddWatcher(folder, "*.csv", 0);
                // Twenty files are written at once. Their change events must not collide under one
                // key, which the log check below covers.
                System.Threading.Tasks.Parallel.For(0, 20, i => File.WriteAllText(Path.Combine(folder, "day-" + i + ".csv"), "x"));
                File.SetLastWriteTime(Path.Combine(folder, "day-19.csv"), DateTime.Now.AddDays(-3));
                // The watcher updates WatcherFiles on its own threads, so every read takes the
                // same lock.
                Func<string, FileWatcherFileInfo> tracked = name => { lock (watcher.WatcherFiles) return watcher.WatcherFiles.ContainsKey(name) ? watcher.WatcherFiles[name] : null; };
                TestServers.WaitFor(() => Enumerable.Range(0, 20).All(i => tracked("day-" + i + ".csv") != null), 30, "the written files");

                Assert.Equal("*.csv", watcher.FilterFile("day-19.csv", Path.Combine(folder, "day-19.csv")));
                Assert.False(TestServers.Logged("An item with the same key has already been added"));
                var renamed = tracked("day-1.csv");
                // mv replaces an existing file. The tracked entry must move to the new name as the
                // same object, and the old name must go.
                System.Diagnostics.Process.Start("mv", string.Format("{0}/day-1.csv {0}/day-0.csv", folder)).WaitForExit();
                TestServers.WaitFor(() => tracked("day-1.csv") == null && tracked("day-0.csv") == renamed, 30, "the renaming");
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
            // The window lies one to two hours after now in the morning, or before now in the
            // afternoon, so it never wraps past midnight.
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
                // The count must still be zero well after ProcessExistentFiles, not just right
                // after it.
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
