/*
 * Entry point: runs MainService via ServiceHelper, returning its result as the exit code.
 */
namespace Pegasus.Backend.Services.AnalysisServer
{
	using Pegasus.Backend.Services.BaseServer;

	internal class Program
	{
		private static int Main(string[] args)
		{
			return new ServiceHelper().RunService<MainService>();
		}
	}
}
