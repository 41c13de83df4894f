namespace fensaren.JALVEVO.Integration.AgentClientService.Core.FileWatchers
{
	/// <summary>
	/// This class stores a file filter
	/// </summary>
	public class FileFilterItem
	{
		/// <summary>
		/// Basic filter using ? and * characters
		/// </summary>
		public string FileFilter { get; set; }

		/// <summary>
		/// How old can the file be? 0 = not specified
		/// </summary>
		public int NotOlderThan { get; set; }

		/// <summary>
		/// Defaults are an empty filter and NotOlderThan 0, which means no age limit is specified.
		/// </summary>
		public FileFilterItem()
		{
			this.FileFilter = string.Empty;
			this.NotOlderThan = 0;
		}
	}
}
