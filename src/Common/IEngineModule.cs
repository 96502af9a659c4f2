/*
 * Engine modules hook into bus setup; Configure defaults to adding nothing.
 */
namespace Pegasus.Common.MessagingInterfaces
{
	using MassTransit;

	public interface IEngineModule
	{
		void Configure(IBusFactoryConfigurator bus)
		{
		}
	}
}
