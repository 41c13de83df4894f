/*
 * Polls a list of configured folders and tracks the files that match their filters, keyed first by
 * folder full path and then by file name. StartWatch launches two threads. One rescans the folders
 * roughly every five minutes and passes new or changed files to FileChanged as Modified. The other
 * wakes every NotifyInterval, drops entries whose file is gone or whose state is Unknown or
 * NotExist, and fires an event for Created or Modified files that have settled and are not locked.
 * Both threads share WatcherFiles under a lock on it, and BExit and BWorking steer their loops.
 */
using fensaren.JALVEVO.Integration.CommonLib.Extension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;
using fensaren.JALVEVO.Integration.CommonLib.Helpers;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.FileWatchers
{
	/// <summary>
	/// file list in directory which need to waching
	/// </summary>
	public class FileListWatcher : FileWatcher
	{
		/// <summary>
		/// Working period
		/// </summary>
		public const int WATCHER_INTERVAL = 5;

		/// <summary>
		/// Holds one config per folder Path, because SetWatcherConfig replaces an entry with the
		/// same Path instead of adding another.
		/// </summary>
		public List<FileWatcherConfig> FileWatcherConfigs { get; set; }
		/// <summary>
		/// StopWatch sets this to end both loops; while it is true, ResumeWatch does nothing until
		/// StartWatch clears it.
		/// </summary>
		public bool BExit { get; set; }
		/// <summary>
		/// Starting at construction time delays the first rescan by WATCHER_INTERVAL minutes.
		/// </summary>
		public DateTime LastTimeProcessFiles { get; set; }

		/// <summary>
		/// Returns the watcher state
		/// </summary>
		public override FileWatcherStatus WatcherState
		{
			get
			{
				// Exit is checked first, so a stopped watcher reports Unknown rather than Paused.
				if (BExit)
					return FileWatcherStatus.Unknown;
				if (!BWorking)
					return FileWatcherStatus.Paused;

				return FileWatcherStatus.Watching;
			}
		}
		/// <summary>
		/// Outer key is a folder full path and inner key a file name; inner dictionaries are
		/// created on demand by GetWatcherFileInfos, and every method here touches them while
		/// holding a lock on this outer dictionary.
		/// </summary>
		public Dictionary<string, Dictionary<string, FileWatcherFileInfo>>  WatcherFiles { get; set; }

		/// <summary>
		/// Setup initial values
		/// </summary>
		public FileListWatcher()
		{
			this.WatcherFiles = new Dictionary<string, Dictionary<string, FileWatcherFileInfo>>();
			this.FileWatcherConfigs = new List<FileWatcherConfig>();
			this.LastTimeProcessFiles = DateTime.Now;
			this.BWorking = false;
		}
		/// <summary>
		/// Updates the watcher configuration
		/// </summary>
		/// <param name="config"></param>
		public override void SetWatcherConfig(FileWatcherConfig config)
		{
			// Path is compared with plain string equality, so the same folder written with
			// different case or a trailing separator becomes a separate entry.
			int index = this.FileWatcherConfigs.FindIndex(c => c.Path == config.Path);
			if (index != -1)
				this.FileWatcherConfigs[index] = config;
			else
				this.FileWatcherConfigs.Add(config);
		}

		/// <summary>
		/// Gets the watcher configuration
		/// </summary>
		/// <returns></returns>
		public override FileWatcherConfig GetWatcherConfig(string path)
		{
			return this.FileWatcherConfigs.FirstOrDefault(p => p.Path == path);
		}

		/// <summary>
		/// Returns the live inner dictionary, so callers lock WatcherFiles again before reading or
		/// changing it.
		/// </summary>
		private Dictionary<string, FileWatcherFileInfo> GetWatcherFileInfos(string path)
		{
			// the folder processing and the polling thread share the dictionaries
			lock (this.WatcherFiles)
			{
				if (!this.WatcherFiles.ContainsKey(path))
					this.WatcherFiles.Add(path, new Dictionary<string, FileWatcherFileInfo>());
				return this.WatcherFiles[path];
			}
		}

		private void WatchFileProc()
		{
			this.BExit = false;
			this.InitializeTime = DateTime.Now;
			this.BInitialized = true;
			JALVEVOLogging.DefaultInstance.Log("FileListWatcher.WatchFileProc: Start watching.");

			while (!this.BExit)
			{
				Thread.Sleep(1000);
				if (!this.BWorking) continue;
				if (this.BExit) break;

				// Watch for files in every 5 minutes
				if (DateTime.Now.AddMinutes(-WATCHER_INTERVAL) > this.LastTimeProcessFiles)
				{
					JALVEVOLogging.DefaultInstance.Log("FileListWatcher.WatchFileProc: processing file folders.");
					this.ProcessExistentFiles();
					// The timestamp is taken after the scan, so the interval counts from the end
					// of a scan: a scan from 10:00 to 10:01 makes the next one start just after
					// 10:06.
					this.LastTimeProcessFiles = DateTime.Now;
				}
			}
			JALVEVOLogging.DefaultInstance.Log("FileListWatcher.WatchFileProc: stop watching.");
			this.BInitialized = true;
		}
		public override FileWatcherFileInfo GetWatcherFileInfo(string fileName, string filePath)
		{
			return this.GetWatcherFileInfo(fileName, filePath, true);
		}
		/// <summary>
		/// An existing entry gets its path refreshed through SetFilePath; a missing one is created
		/// and stored when createIfNotExist is true, otherwise null is returned.
		/// </summary>
		public override FileWatcherFileInfo GetWatcherFileInfo(string fileName, string filePath, bool createIfNotExist)
		{
			FileWatcherFileInfo watcherFileInfo = null;
			DirectoryInfo folder = Directory.GetParent(filePath);
			var watcherFileInfos = this.GetWatcherFileInfos(folder.FullName);
			lock (this.WatcherFiles)
			{
				if (watcherFileInfos.ContainsKey(fileName))
				{
					watcherFileInfo = watcherFileInfos[fileName];
					watcherFileInfo.SetFilePath(filePath);
				}
				else if (createIfNotExist)
				{
					watcherFileInfo = new FileWatcherFileInfo(filePath);
					watcherFileInfos.Add(fileName, watcherFileInfo);
				}
			}
			return watcherFileInfo;
		}
		/// <summary>
		/// The first config with a filter key matching fileName decides, and the folder of filePath
		/// is not compared. With a window of 08:00 -&gt; 17:00, a change at 17:30 returns false,
		/// and no matching filter also returns false.
		/// </summary>
		public override bool InWorkingTime(string fileName, string filePath)
		{
			string sFilter = string.Empty;
			foreach (FileWatcherConfig config in this.FileWatcherConfigs)
			{
				// The filter key itself is matched, not FileFilterItem.FileFilter.
				sFilter = config.FileFilters.Keys.FirstOrDefault(p => p.Match(fileName));
				if (!string.IsNullOrEmpty(sFilter))
				{
					if (DateTime.Today.Add(config.StartTime) > DateTime.Now || DateTime.Today.Add(config.EndTime) < DateTime.Now)
					{
						JALVEVOLogging.DefaultInstance.Log(
							string.Format("File changed detected, but Agent is not in Working time period ({0} -> {1})", config.StartTime, config.EndTime));
						return false;
					}
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Returns the first matching filter key from a config for the file's own folder, skipping
		/// a match when the file exists but fails NotOlderThan; otherwise it returns an empty
		/// string.
		/// </summary>
		public override string FilterFile(string fileName, string filePath)
		{
			string matchedFilter = string.Empty;
			FileInfo fileInfo;

			foreach (var config in this.FileWatcherConfigs)
			{
				if (config.Path != Directory.GetParent(filePath).FullName) continue;

				matchedFilter = config.FileFilters.Keys.FirstOrDefault(p => p.Match(fileName));
				if (!string.IsNullOrEmpty(matchedFilter))
				{
					fileInfo = new FileInfo(filePath);
					if (fileInfo.ExistsEx())
					{
						// file age must < NotOlderThan days, unless 0 (not specified)
						var filter = config.FileFilters[matchedFilter];
						// Age is taken from the later of creation and last write, so a copied file
						// with an old write time but a new creation time still counts as fresh.
						DateTime fileChangedTime = fileInfo.LastWriteTime < fileInfo.CreationTime ? fileInfo.CreationTime : fileInfo.LastWriteTime;
						// With NotOlderThan 3 on the 10th, the cutoff is midnight of the 7th: a
						// file last changed on the 6th is skipped and the next config is tried,
						// while one changed on the 7th passes.
						if (filter.NotOlderThan > 0 && DateTime.Today.AddDays(- filter.NotOlderThan) > fileChangedTime)
						{
							// file doesn't satisfy the NotOlderThan condition
							continue;
						}

					}
					if (!string.IsNullOrWhiteSpace(matchedFilter))
					{
						return matchedFilter;
					}
				}
			}
			// A match rejected only by the age check leaves matchedFilter set, so nothing is
			// logged for it.
			if (string.IsNullOrEmpty(matchedFilter))
				JALVEVOLogging.DefaultInstance.Log(string.Format("Pattern is not matched: {0}", filePath));
			return string.Empty;
		}

		private void InitWatcher()
		{
			this.BExit = false;
			Thread th = new Thread(new ThreadStart(this.WatchFileProc));
			th.Start();
		}
		/// <summary>
		/// The flags are set before the threads start, so both loops enter their body; the event
		/// thread is named after WatcherConfig.Path.
		/// </summary>
		public override void StartWatch()
		{
			this.BWorking = true;
			this.BExit = false;

			this.InitWatcher();
			Thread th = new Thread(new ThreadStart(this.WatcherEventProc));
			th.Name = string.Format("FileListWatcher.WatcherEventProc_{0}", this.WatcherConfig.Path);
			th.Start();
		}

		/// <summary>
		/// The wait is split into one-second steps, so StopWatch is noticed within about a second.
		/// </summary>
		public void WatcherEventProc()
		{
			int iStepSleep = 1000;
			// Integer division: a NotifyInterval of 2500 gives 2 steps, about 2 seconds, and
			// anything under 1000 gives no wait at all.
			int iCount = this.WatcherConfig.NotifyInterval / iStepSleep;
			while (!this.BExit)
			{
				for (int i = 0; i < iCount; i++)
				{
					if (this.BExit) break;
					Thread.Sleep(iStepSleep);
				}
				if (this.BExit) break;
				if (!this.BWorking) continue;

				string[] dirKeys;
				// Keys are copied under the lock so this loop can remove entries and the rescan
				// thread can add them without breaking an enumeration.
				lock (this.WatcherFiles)
					dirKeys = this.WatcherFiles.Keys.ToArray();
				foreach (string dirKey in dirKeys)
				{

					Dictionary<string, FileWatcherFileInfo> files;
					lock (this.WatcherFiles)
						this.WatcherFiles.TryGetValue(dirKey, out files);
					if (files != null)
					{
						string[] fileKeys;
						lock (this.WatcherFiles)
							fileKeys = files.Keys.ToArray();
						for (int fi = 0; fi < fileKeys.Length; fi++)
						{
							FileWatcherFileInfo fileInfo;
							lock (this.WatcherFiles)
								fileInfo = files[fileKeys[fi]];
							var deleteIt = false;

							// An entry is dropped when its state is Unknown or NotExist, when it
							// has no file info, or when the file no longer exists.
							if (fileInfo.FileState == WatcherFileState.Unknown ||
								fileInfo.FileState == WatcherFileState.NotExist)
							{
								deleteIt = true;
							}

							if (fileInfo.WatcherFileInfo == null ||
								!fileInfo.WatcherFileInfo.ExistsEx())
								deleteIt = true;

							if (deleteIt)
							{
								// remove it
								lock (this.WatcherFiles)
									files.Remove(fileKeys[fi]);
								JALVEVOLogging.DefaultInstance.Log(string.Format("Removing watched file: {0}", Path.Combine(dirKey, fileKeys[fi])));
							}
							else
							{
								//Check time 
								bool bIsAbleWatch = false;
								switch (fileInfo.FileState)
								{
									case WatcherFileState.Created:
									case WatcherFileState.Modified:
										// With a FileStateCheckInterval of 3000 and an update at
										// 10:00:00, the file becomes eligible just after 10:00:03.
										if (fileInfo.LastUpdated == DateTime.MinValue ||
											DateTime.Now.AddMilliseconds(-this.WatcherConfig.FileStateCheckInterval) > fileInfo.LastUpdated)
										{
											// A locked file stays in the dictionary, so it is
											// retried on the next pass.
											if (!fileInfo.WatcherFileInfo.IsFileLocked())
												bIsAbleWatch = true;
											else
												JALVEVOLogging.DefaultInstance.Log(string.Format("File is locked: {0}", fileInfo.WatcherFileInfo.FullName));
										}
										break;
									default:
										JALVEVOLogging.DefaultInstance.Log(string.Format("Ignored processing watched file because of unknown state: {0}", fileInfo.WatcherFileInfo.FullName));
										break;
								}
								if (bIsAbleWatch)
								{
									try
									{
										// Exceptions are logged so one failing file does not end
										// the thread.
										this.FireFileEvent(fileInfo);
									}
									catch (Exception ex)
									{
										JALVEVOLogging.DefaultInstance.LogException("FileWatcher.WatcherEventProc", ex);
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Only clears BWorking; both loops keep running and idle until ResumeWatch.
		/// </summary>
		public override void PauseWatch()
		{
			this.BWorking = false;
		}
		public override void ResumeWatch()
		{
			if (this.BExit)
				return;
			this.BWorking = true;
		}

		public override void StopWatch()
		{
			// Only sets flags; each loop exits within about one second.
			this.BWorking = false;
			this.BExit = true;
		}

		/// <summary>
		/// Compares each file on disk with the newest history entry by ModifiedTime and reports it
		/// when creation time, write time, length or existence differ, or when its name is not yet
		/// tracked.
		/// </summary>
		public override void ProcessExistentFiles()
		{
			lock (this.FileWatcherConfigs)
				for (int i = 0; i < this.FileWatcherConfigs.Count; i++)
				{
					FileWatcherConfig config = this.FileWatcherConfigs[i];
					string folder = config.Path;
					var watcherFileInfos = this.GetWatcherFileInfos(folder);
					try
					{
						DirectoryInfo dirInfo = new DirectoryInfo(folder);
						// A missing folder is logged as an error and skipped; its empty tracking
						// dictionary was already created above.
						if (!dirInfo.Exists)
						{
							JALVEVOLogging.DefaultInstance.Log(JALVEVOLogging.MessageType.Error,
								string.Format("FileListWatcher.WatchFileProc: Folder does not exist - {0}", folder));
							continue;
						}
						string[] filterKeys = config.FileFilters.Keys.ToArray();
						for (int fk = 0; fk < filterKeys.Length; fk++)
						{
							string filter = config.FileFilters[filterKeys[fk]].FileFilter;
							// A blank FileFilter falls back to *.*, and a file matched by several
							// filters is checked once per filter.
							foreach (var fileInfo in dirInfo.GetFiles(string.IsNullOrWhiteSpace(filter) ? "*.*" : filter))
							{
								bool bChanged = false;
								lock (this.WatcherFiles)
									if (watcherFileInfos.ContainsKey(fileInfo.Name))
									{
										FileWatcherFileInfoHistory watcherFileInfo =
											watcherFileInfos[fileInfo.Name].FileInfoHistory
											.OrderByDescending(p => p.WatcherFileInfo.ModifiedTime)
											.FirstOrDefault();
										// A tracked name with no history entry counts as unchanged
										// and is not reported.
										if (watcherFileInfo != null && watcherFileInfo.WatcherFileInfo != null)
										{
											if (watcherFileInfo.WatcherFileInfo.CreatedTime != fileInfo.CreationTime ||
												 watcherFileInfo.WatcherFileInfo.ModifiedTime != fileInfo.LastWriteTime ||
												 watcherFileInfo.WatcherFileInfo.FileSize != fileInfo.Length ||
												 watcherFileInfo.WatcherFileInfo.Exist != fileInfo.Exists)
												bChanged = true;
										}
									}
									else
									{
										bChanged = true;
									}
								if (bChanged)
								{
									this.FileChanged(fileInfo.Name, fileInfo.FullName, FileChangeType.Modified);
								}
							}
						}
					}
					catch (Exception ex)
					{
						JALVEVOLogging.DefaultInstance.LogException("FileListWatcher.WatchFileProc", ex);
					}
				}
		}
		/// <summary>
		/// Only forwards to the base implementation.
		/// </summary>
		public override void SetWorkingTime(TimeSpan startTime, TimeSpan endTime)
		{
			base.SetWorkingTime(startTime, endTime);
		}
	}
}
