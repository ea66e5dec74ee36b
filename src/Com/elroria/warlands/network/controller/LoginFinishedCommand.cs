/*
 * Handles the server's login-finished response. First it makes sure both animation preferences
 * exist, filling in a device-based default for any that are missing. Then it broadcasts the stored
 * values on the screen and game animation toggle signals. If the response status is OK, it
 * requests the player's preferences from the server, using a lock condition set to ignore the game
 * lock.
 */
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Basic;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.gameplay.moreOptions;
using strange.extensions.command.impl;
using com.elroria.warlands.account.controller;
using com.elroria.warlands.deviceInfo;
using com.elroria.warlands.preferences.enums;

namespace com.elroria.warlands.network.controller
{
	public class LoginFinishedCommand : AGameServerMessageCommand<ResponseLoginFinishedNetwork>
	{
		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		[Inject]
		public AccountPrefsController AccountPrefsController { private get; set; }

		[Inject]
		public DeviceInfoModel DeviceInfoModel { private get; set; }

		[Inject]
		public GameAnimationsToggledSignal GameAnimationsToggledSignal { private get; set; }

		[Inject]
		public ScreenAnimationsToggledSignal ScreenAnimationsToggledSignal { private get; set; }

		public override void HandleResponse()
		{
			//If no animation pref set, set based on device. 
			if (!AccountPrefsController.HasZoneKey(PreferenceKey.ScreenAnimationsEnabledBool))
			{
				// Example: a TextureSizeVariationIndex of 0 gives false, and 1 or higher gives
				// true. A preference that is already saved is never overwritten here.
				bool screenAnimEnabled = DeviceInfoModel.TextureSizeVariationIndex >= 1 ? true : false;
				AccountPrefsController.SaveZoneBool(PreferenceKey.ScreenAnimationsEnabledBool, screenAnimEnabled);
			}

			if (!AccountPrefsController.HasZoneKey(PreferenceKey.GameAnimationsEnabledBool))
			{
				bool gameAnimEnabled = DeviceInfoModel.TextureSizeVariationIndex >= 1 ? true : false;
				AccountPrefsController.SaveZoneBool(PreferenceKey.GameAnimationsEnabledBool, gameAnimEnabled);
			}

			// Both signals fire on every login-finished response, whether the value was just
			// defaulted or saved earlier.
			ScreenAnimationsToggledSignal.Dispatch(AccountPrefsController.GetZoneBool(PreferenceKey.ScreenAnimationsEnabledBool));
			GameAnimationsToggledSignal.Dispatch(AccountPrefsController.GetZoneBool(PreferenceKey.GameAnimationsEnabledBool));

			// The animation setup above runs even when the status is not OK. Only the preference
			// load depends on the status.
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
			{
				SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.LoadPlayerPrefs, new RequestLoadPlayerPrefsNetwork(), new LockConditionVO(GameLockBehaviourType.IgnoreLock));
			}
		}
	}
}
