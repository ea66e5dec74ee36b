/*
 * Passes the injected ConnectionProblem on through ReconnectLohmClientSignal, so lost and failed
 * connections both reach ReconnectLohmClientCommand.
 */
using com.elroria.warlands.network.signal;
using strange.extensions.command.impl;

namespace com.elroria.warlands.network.controller
{
	public class ConnectionLostCommand : Command
	{
		[Inject]
		public ConnectionProblem ConnectionProblem { private get; set; }

		[Inject]
		public ReconnectLohmClientSignal ReconnectLohmClient { private get; set; }

		public override void Execute()
		{
			ReconnectLohmClient.Dispatch(ConnectionProblem);
		}
	}
}
