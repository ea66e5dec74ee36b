/*
 * Exposes a debug console command that forces the shared client to reconnect. Register has to run
 * before the command is used, because it stores the client that the handler calls.
 */
using com.elroria.warlands.network.lohmClient;
using Opencoding.CommandHandlerSystem;

namespace com.elroria.warlands.network.console
{
	public static class NetworkConsoleCommands
	{
		private static ILohmClient lohmClient;
		
		public static void Register(ILohmClient client)
		{
			CommandHandlers.RegisterCommandHandlers(typeof(NetworkConsoleCommands));

			lohmClient = client;
		}
		
		[CommandHandler(Description = "Forces a reconnect")]
		private static void NetworkReconnect()
		{
			lohmClient.Reconnect(true, ConnectionProblem.ManuallyTriggered);
		}
	}
}
