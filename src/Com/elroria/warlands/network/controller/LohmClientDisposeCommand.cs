/*
 * Disposes the shared client. NetworkConfigCommand runs this command when GameLoopDestroyedSignal
 * is dispatched.
 */
using com.elroria.warlands.network.lohmClient;
using strange.extensions.command.impl;

namespace com.elroria.warlands.network.controller
{
	public class LohmClientDisposeCommand : Command
	{
		[Inject]
		public ILohmClient LohmClient { private get; set; }

		public override void Execute()
		{
			LohmClient.Dispose();
		}
	}
}
