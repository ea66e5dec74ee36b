using com.elroria.warlands.utils.stats.signal;
using Opencoding.CommandHandlerSystem;

namespace com.elroria.warlands.utils.stats
{
	/// <summary>
	/// Debug console command that opens the stats overlay (device, frame rate, memory).
	/// </summary>
	public static class StatsConsoleCommands
	{
		private static OpenStatsViewSignal openStatsViewSignal;

		public static void Register(OpenStatsViewSignal signal)
		{
			openStatsViewSignal = signal;
			CommandHandlers.RegisterCommandHandlers(typeof(StatsConsoleCommands));
		}

		[CommandHandler(Description = "Opens the stats overlay; its toggle shows the device, frame rate and memory")]
		private static void StatsOpen()
		{
			openStatsViewSignal.Dispatch();
		}
	}
}
