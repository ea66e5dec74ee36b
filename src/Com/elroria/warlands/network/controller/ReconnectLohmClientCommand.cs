/*
 * Decides how to react to a connection problem. A file loading failure restarts the game. For any
 * other problem, unless the client reports a forced disconnect, it offers a localized confirmation
 * whose button starts the actual reconnect. The client's suppress flag can skip that dialog once.
 */
using com.elroria.warlands.externalLogging.model.logVO;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.network.lohmClient;
using com.elroria.warlands.native.controller.commands.confirmation;
using com.elroria.warlands.native.controller;
using com.elroria.warlands.scenes.signal;
using Elroria.Core.Localization;
using strange.extensions.command.impl;

namespace com.elroria.warlands.network.controller
{
	public class ReconnectLohmClientCommand : Command
	{
		/// <summary>
		/// These localization keys are resolved through Localize.Text when the dialog is built.
		/// </summary>
		private const string ReconnectDialogTitle = "generic_alert_connection_lost_title";
		private const string ReconnectDialogText = "generic_alert_connection_lost_copy";
		private const string ReconnectButtonText = "generic_btn_reconnect";

		[Inject]
		public ConnectionProblem ConnectionProblem { private get; set; }

		[Inject]
		public ILohmClient LohmClient { private get; set; }

		[Inject]
		public ShowNativeConfirmationWindowSignal ShowNativeConfirmationWindowSignal { private get; set; }

		[Inject]
		public RestartGameSignal RestartGameSignal { private get; set; }

		public override void Execute()
		{
			switch (ConnectionProblem)
			{
				case ConnectionProblem.FileLoadingFailure:
					RestartGameSignal.Dispatch();
					break;
				default:
					// After a forced disconnect, the problem gets neither a dialog nor a
					// reconnect.
					if (!LohmClient.IsForcedDisconnect)
					{
						Reconnect();
					}
					break;
			}
		}

		public void Reconnect()
		{
			NativeConfirmationVO confirmationVO = new NativeConfirmationVO(
				Localize.Text(ReconnectDialogTitle),
				Localize.Text(ReconnectDialogText),
				Localize.Text(ReconnectButtonText),
				new GenericEvent(OnReconnectClicked),
				null
				);

			// The flag suppresses exactly one dialog and is reset here, so the next problem shows
			// the dialog again.
			if (LohmClient.SuspressNextReconnectMessage)
			{
				LohmClient.SuspressNextReconnectMessage = false;
			}
			else
			{
				ShowNativeConfirmationWindowSignal.Dispatch(confirmationVO);
			}
		}

		private void OnReconnectClicked()
		{
			GGLog.Log(UnityEngine.LogType.Warning, new ServerInstanceExtLogVO("3010", $"Clicked Reconnect ({ConnectionProblem})"), LogMessageType.Network);

			// Passing the ConnectionProblem through gives the client the reason the reconnect was
			// requested.
			LohmClient.Reconnect(false, ConnectionProblem);
		}
	}
}
