/*
 * Handles the server's logout response. It opens a forced-foreground confirmation dialog with the
 * localized errorMultipleDevices text, sets a custom restriction on the OpenDialogs feature, and
 * then disconnects the shared client, passing true.
 */
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player;
using com.elroria.warlands.restriction;
using com.elroria.warlands.network.lohmClient;
using strange.extensions.command.impl;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.gameplay.network.controller;
using Elroria.Core.Localization;

namespace com.elroria.warlands.network.controller
{
	public class ServerForcedDisconnectCommand : AGameServerMessageCommand<ResponseLogoutNetwork>
	{
		[Inject]
		public FeatureRestrictionProvider FeatureRestrictionProvider { get; set; }
		[Inject]
		public ILohmClient LohmClient { get; set; }
		
		public override void HandleResponse()
		{
			// The dialog has an empty title, an empty button list and BackButtonCloseable set to
			// false, so it offers no way to close it from within.
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "ResponseMobileDisconnectPlayer"), new ConfirmationDialogVO(string.Empty, Localize.Text("errorMultipleDevices"), new System.Collections.Generic.List<ConfirmationDialogButtonVO>())) { BackButtonCloseable = false}, DialogPriority.ForceForeground);
			FeatureRestrictionProvider.SetCustomRestriction(RestrictableFeature.OpenDialogs, false);

			LohmClient.Disconnect(true);
		}
	}
}
