/*
 * On app resume, if the shared client is disconnecting or disconnected, logs a network warning and
 * starts a reconnect, tagged AppResumeDisconnect, unless one is already in progress.
 */
using com.elroria.warlands.externalLogging.model.logVO;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.network.lohmClient;
using Core.Net;
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace com.elroria.warlands.network.controller
{
	public class CheckAppResumeConnectionCommand : Command
	{
		[Inject]
		public ILohmClient LohmClient { private get; set; }

		public override void Execute()
		{
			NetworkStatus status = LohmClient.Status;
			if (status == NetworkStatus.DISCONNECTING || status == NetworkStatus.DISCONNECTED)
			{
				ServerInstanceExtLogVO extLogVo = new ServerInstanceExtLogVO("3011", $"{nameof(NetworkStatus)} after resume is {status}");
				GGLog.LogWarning(extLogVo, LogMessageType.Network);

				// Checking IsConnecting avoids starting a second reconnect while one is already
				// running.
				if (!LohmClient.IsConnecting)
				{
					LohmClient.Reconnect(false, ConnectionProblem.AppResumeDisconnect);
				}
			}
		}
	}
}
