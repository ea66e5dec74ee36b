/*
 * Adds a Ping console command that dispatches PingRequestSignal. Register must run first: it
 * stores the signal in a static field and registers this class's handlers, so Ping before Register
 * has no signal to dispatch.
 */
using com.elroria.warlands.gameplay.network.controller;
using Opencoding.CommandHandlerSystem;

namespace com.elroria.warlands.network.console
{
	/// <summary>
	/// Debug console command that pings the game server.
	/// </summary>
	public static class PingConsoleCommands
	{
		private static PingRequestSignal pingRequestSignal;

		public static void Register(PingRequestSignal signal)
		{
			pingRequestSignal = signal;
			CommandHandlers.RegisterCommandHandlers(typeof(PingConsoleCommands));
		}

		[CommandHandler(Description = "Sends a ping to the game server")]
		private static void Ping()
		{
			pingRequestSignal.Dispatch();
		}
	}
}
