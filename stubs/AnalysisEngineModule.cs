// Stand-in for the Analysis Engine.
namespace Pegasus.Backend.Engines.AnalysisEngine
{
	using Pegasus.Common.MessagingInterfaces;
	using Unity;

	public class AnalysisEngineModule : IEngineModule
	{
		public AnalysisEngineModule(IUnityContainer container)
		{
		}

		public void Initialize()
		{
		}
	}
}
