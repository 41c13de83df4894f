namespace fensaren.JALVEVO.Integration.AgentClientService.Core.FileWatchers
{
	using System;
	using System.IO;

	/// <summary>
	/// This class stores Watched file
	/// </summary>
	public class FileWatcherFileInfoHistory
	{
		/// <summary>
		/// watcher file info
		/// </summary>
		public FileInfoItem WatcherFileInfo { get; set; }

		public WatcherFileState FileState { get; set; }

		/// <summary>
		/// Last updated time. This time will be use to verify if the file can be acccess or not
		/// </summary>
		public DateTime LastUpdated { get; set; }

		/// <summary>
		/// The default entry has an empty name and no file details.
		/// </summary>
		public FileWatcherFileInfoHistory() : this(string.Empty, null, WatcherFileState.Normal) { }
		public FileWatcherFileInfoHistory(string fileName, FileInfo fileInfo, WatcherFileState fileState)
		{
			// The name argument is set first so an entry without a FileInfo still carries a name.
			// A given FileInfo overrides it.
			this.WatcherFileInfo = new FileInfoItem() { FileName = fileName };
			if (fileInfo != null)
			{
				this.WatcherFileInfo.FileName = fileInfo.Name;
				this.WatcherFileInfo.CreatedTime = fileInfo.CreationTime;
				this.WatcherFileInfo.FileSize = fileInfo.Length;
				this.WatcherFileInfo.FullPath = fileInfo.FullName;
				this.WatcherFileInfo.ModifiedTime = fileInfo.LastWriteTime;
			}
			// DateTime.MinValue stands for never updated.
			this.LastUpdated = DateTime.MinValue;
			this.FileState = fileState;
		}
	}
}
