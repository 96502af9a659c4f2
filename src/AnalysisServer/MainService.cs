/*
 * Hosts the analysis engine: registers its module in the Unity container, configures the bus from
 * the resolved engine modules, attaches a publish observer, then starts the bus.
 */
namespace Pegasus.Backend.Services.AnalysisServer
{
	using Pegasus.Backend.Services.BaseServer;
	using System.Linq;
	using global::Unity;
	using global::Pegasus.Backend.Engines.AnalysisEngine;
	using global::Pegasus.Common.MessagingExtensions.MassTransit.Filters;
	using global::Pegasus.Common.MessagingInterfaces;

	public class MainService : BaseService
	{
		public override string ServiceName { get { return @"BraroTecNanodropOneAnalysisServer"; } }

		public MainService()
		{
			// Two minutes, stored as 120 seconds.
			StopSeconds = 2 * 60;
		}

		protected override void RegisterAndRunEngines()
		{
			base.RegisterAndRunEngines();
			_container.RegisterType<IEngineModule, AnalysisEngineModule>("Analysis Engine");
			// ResolveAll returns the named IEngineModule registrations, including the analysis
			// module registered just above.
			ConfigureBusControlWithRetry(_container.ResolveAll<IEngineModule>().ToList());

			var analysisEngine = new AnalysisEngineModule(_container);
			analysisEngine.Initialize();
			// Reusing the same name means later resolutions return this initialized instance.
			_container.RegisterInstance<IEngineModule>("Analysis Engine", analysisEngine);

			//Register publish observers on the bus.
			_bus.ConnectPublishObserver(_container.Resolve<PublishObserver>());

			// Started last so the publish observer is attached before the bus runs.
			StartBusControlWithRetry();
		}
	}
}
