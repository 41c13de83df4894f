/*
 * Empty class whose only member is a parameterless constructor.
 */
namespace fensaren.JALVEVO.Integration.AgentClientService.Core.FileWatchers
{
	public class FileWatcherBase
	{
		public FileWatcherBase()
		{
		}
	}
}
