/*
 * Plain data holder for one file's name, full path, size, creation and modification times and an
 * existence flag; the constructor sets empty strings, zero, DateTime.MinValue and false.
 */
using System;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.FileWatchers
{
	// This class stores file infomation
	public class FileInfoItem
	{
		public FileInfoItem()
		{
			FileName = string.Empty;
			FullPath = string.Empty;
			FileSize = 0;
			CreatedTime = DateTime.MinValue;
			ModifiedTime = DateTime.MinValue;
			Exist = false;
		}

		public DateTime CreatedTime { get; set; }
		public bool Exist { get; set; }
		public string FileName { get; set; }
		public long FileSize { get; set; }
		public string FullPath { get; set; }
		public DateTime ModifiedTime { get; set; }

	}
}
