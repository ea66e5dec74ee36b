/*
 * Handles the server's version-check reply by switching on its numeric result code. Only result Ok
 * dispatches VersionCheckPassedSignal, so anything waiting on that signal proceeds only on Ok. A
 * too-low version disconnects the client without automatic reconnect and shows a native dialog
 * whose confirm button opens the store URL sent by the server. Too-high, wrong-store and unknown
 * codes are only logged as errors.
 */
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.native.controller;
using com.elroria.warlands.native.controller.commands.confirmation;
using com.elroria.warlands.network.lohmClient;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.versionCheck.signal;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.externalLogging.model.logVO;

namespace com.elroria.warlands.versionCheck.controller.response
{
    public class VersionCheckResponseCommand : AGameServerMessageCommand<Com.Quabeto.Core.Protocol.VersionCheckResponseMsg>
    {
		/// <summary>
		/// These values must match the Result codes the server sends. Any other value falls to the
		/// default branch.
		/// </summary>
		private const int Ok = 0;
		private const int VersionTooLow = 1;
		private const int VersionTooHigh = 2;
		private const int WrongStore = 3;

        /// <summary>
        /// Kept on the instance because the dialog's confirm callback runs after HandleResponse has
        /// returned.
        /// </summary>
        private string updateUrl;

        [Inject]
        public VersionCheckPassedSignal VersionCheckPassedSignal { private get; set; }
        [Inject]
        public ILohmClient LohmClient { private get; set; }
        [Inject]
        public ShowNativeConfirmationWindowSignal ShowNativeConfirmationWindowSignal { private get; set; }

        public override void HandleResponse()
        {
            VersionCheckExtLogVO extLog = null;

            switch (MessageObject.Result)
            {
                case Ok:
                    VersionCheckPassedSignal.Dispatch();
                    break;
				case VersionTooLow:
					updateUrl = MessageObject.StoreUpdateUrl;

					// Reconnect is turned off and the next reconnect message suppressed before
					// disconnecting, so the client stays offline and only the update dialog is
					// shown.
					this.LohmClient.AutomaticReconnect = false;
					this.LohmClient.SuspressNextReconnectMessage = true;
					this.LohmClient.Disconnect(false);
     
					extLog = new VersionCheckExtLogVO("10001", "Version check: version too low, code: " + MessageObject.Result);
					GGLog.LogWarning(extLog, LogMessageType.Network);
					
                    OpenUpdateAppNativeDialog();
					break;
				case VersionTooHigh:
					extLog = new VersionCheckExtLogVO("10002", "Version check: version too high, code: " + MessageObject.Result);
					GGLog.LogError(extLog, LogMessageType.Network);
					break;
				case WrongStore:
					extLog = new VersionCheckExtLogVO("10003", "Version check: wrong store, code: " + MessageObject.Result);
					GGLog.LogError(extLog, LogMessageType.Network);
					break;
				default:
					extLog = new VersionCheckExtLogVO("10004", "Version check: unknown response code: " + MessageObject.Result);
					GGLog.LogError(extLog, LogMessageType.Network);
					break;
            }
        }

        private void OpenUpdateAppNativeDialog()
        {
            var title = Elroria.Core.Localization.Localize.Text("general_updateAvailable_title");
            var bodyText = Elroria.Core.Localization.Localize.Text("general_updateAvailable_desc");
            var confirmButtonText = Elroria.Core.Localization.Localize.Text("general_download_app");
            // Passing null as the last argument leaves the dialog without a second callback. Only
            // the confirm button leads anywhere.
            var data = new NativeConfirmationVO(title, bodyText, confirmButtonText, OnClickGoToAppstore, null);

            ShowNativeConfirmationWindowSignal.Dispatch(data);
        }

        private void OnClickGoToAppstore()
        {
            // Uses the URL stored in the VersionTooLow branch. If the command never reached that
            // branch, the field is still null.
            UnityEngine.Application.OpenURL(updateUrl);
            Release();
        }
    }
}
