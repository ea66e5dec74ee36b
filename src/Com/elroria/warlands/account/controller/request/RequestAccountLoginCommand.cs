/*
 * Builds a core login request from the credentials stored for the selected zone and sends it
 * through SendCoreServerMessageSignal with a Lock condition. The stored email goes into the
 * NameOrMail field, and an empty stored language falls back to the device language. The reply
 * reaches AccountLoginResponseCommand through the Login mapping.
 */
using Com.Quabeto.Core.Protocol.Player;
using com.elroria.warlands.account.vos;
using com.elroria.warlands.deviceInfo;
using com.elroria.warlands.locale.model;
using com.elroria.warlands.network.lohmClient;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Protocol;
using strange.extensions.command.impl;

namespace com.elroria.warlands.account.controller.request
{
    public class RequestAccountLoginCommand : Command
    {
        public RequestAccountLoginCommand()
        {
        }

        [Inject]
        public AccountPrefsController AccountPrefsController { private get; set; }

        [Inject]
        public SendCoreServerMessageSignal SendCoreServerMessageSignal { private get; set; }

        [Inject]
        public IDeviceInfoModel DeviceInfoModel { private get; set; }

        [Inject]
        public ILohmClient LohmClient { get; set; }

        [Inject]
        public ILocaleModel LocaleModel { private get; set; }

        public override void Execute()
        {
            AccountVO account = AccountPrefsController.LoadSavedAccount();

            // AccountId is the device-wide id from prefs, and reading it may create and save one;
            // Reconnect is set to false here.
            LoginRequestMsg msg = new LoginRequestMsg
            {
                Language = string.IsNullOrEmpty(account.Language) ? LocaleModel.DeviceLanguageCode : account.Language,
                Password = account.Password,
                NameOrMail = account.Email,
                DeviceId = (int)DeviceInfoModel.DeviceCategory,
                PlatformId = (int)DeviceInfoModel.PlatformId,
                AccountId = AccountPrefsController.AccountId,
                Reconnect = false
            };

            this.SendCoreServerMessageSignal.Dispatch(WLMobileCoreCommand.Login, msg,
                new LockConditionVO(GameLockBehaviourType.Lock));
        }        
    }
}
