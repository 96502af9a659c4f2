/*
 * Hosts an in-memory message bus until console input arrives; an override of RegisterAndRunEngines
 * must build _bus via ConfigureBusControlWithRetry and start it, because Run stops it afterwards.
 */
namespace Pegasus.Backend.Services.BaseServer
{
	using MassTransit;
	using Pegasus.Common.MessagingInterfaces;
	using Unity;

	public class ServiceHelper
	{
		public int RunService<T>() where T : BaseService, new()
		{
			return new T().Run();
		}
	}

	public abstract class BaseService
	{
		protected IUnityContainer _container;
		protected IBusControl _bus;

		public abstract string ServiceName { get; }

		protected int StopSeconds { get; set; }

		public int Run()
		{
			RegisterAndRunEngines();
			Console.WriteLine(ServiceName + " started");
			// Returns at end of input too, so closed input stops the service immediately.
			Console.ReadLine();
			_bus.Stop(TimeSpan.FromSeconds(StopSeconds));
			return 0;
		}

		protected virtual void RegisterAndRunEngines()
		{
			_container = new UnityContainer();
		}

		protected void ConfigureBusControlWithRetry(List<IEngineModule> engines)
		{
			_bus = Bus.Factory.CreateUsingInMemory(cfg =>
			{
				// Retries each failed message up to five times without delay.
				cfg.UseMessageRetry(retry => retry.Immediate(5));
				engines.ForEach(engine => engine.Configure(cfg));
			});
		}

		protected void StartBusControlWithRetry()
		{
			_bus.Start();
		}
	}
}
