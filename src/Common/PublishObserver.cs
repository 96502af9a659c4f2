/*
 * Logs each message publish outcome to the console once attached to a bus; nothing is done before
 * publishing.
 */
namespace Pegasus.Common.MessagingExtensions.MassTransit.Filters
{
	using global::MassTransit;

	public class PublishObserver : IPublishObserver
	{
		public Task PrePublish<T>(PublishContext<T> context) where T : class
		{
			return Task.CompletedTask;
		}

		public Task PostPublish<T>(PublishContext<T> context) where T : class
		{
			// Logs only the message type name, not its contents.
			return Console.Out.WriteLineAsync("Published " + typeof(T).Name);
		}

		public Task PublishFault<T>(PublishContext<T> context, Exception exception) where T : class
		{
			return Console.Out.WriteLineAsync("Publish failed: " + exception.Message);
		}
	}
}
