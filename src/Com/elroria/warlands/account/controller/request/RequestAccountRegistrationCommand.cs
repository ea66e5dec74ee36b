/*
 * Creates a new account when no credentials are stored. It ends any session that FacebookWrapper
 * reports, generates placeholder credentials, saves them for the selected zone, and sends a core
 * Register request built from them. Saving before sending means the later login, which reads only
 * the prefs, has the generated password. RegisterAccountResponseCommand then stores the player id,
 * name and email from the server and triggers that login.
 */
using Com.Quabeto.Core.Protocol.Player;
using com.elroria.warlands.account.helper;
using com.elroria.warlands.account.vos;
using com.elroria.warlands.deviceInfo;
using com.elroria.warlands.facebook;
using com.elroria.warlands.locale.model;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Protocol;
using strange.extensions.command.impl;
using UnityEngine;

namespace com.elroria.warlands.account.controller.request
{
    public class RequestAccountRegistrationCommand : Command
    {
        public RequestAccountRegistrationCommand()
        {
        }

        [Inject]
        public SendCoreServerMessageSignal SendCoreServerMessageSignal { private get; set; }

        [Inject]
        public ILocaleModel LocaleModel { private get; set; }

        [Inject]
        public AccountPrefsController AccountPrefsController { private get; set; }

        [Inject]
        public IDeviceInfoModel DeviceInfoModel { private get; set; }

        [Inject]
        public FacebookWrapper FacebookWrapper { private get; set; }

        public override void Execute()
        {
            if (FacebookWrapper.IsLoggedIn)
                FacebookWrapper.Logout();

            // The property builds a new value on each read, so it is read once here and the same
            // account is both saved and sent.
            AccountVO registrationAccount = FakeAccountVO;
            // Saved with player id -1, which stays until the register reply stores the real id.
            AccountPrefsController.SaveAccountPrefs(registrationAccount);

            // TrackingAccountId uses the device-wide AccountId, which is generated and saved on
            // its first read.
            RegisterRequestMsg msg = new RegisterRequestMsg
            {
                PlayerName = registrationAccount.PlayerName,
                Password = registrationAccount.Password,
                Email = registrationAccount.Email,
                IpAdress = "remove this",
                Language = registrationAccount.Language,
                Referrer = string.Empty,
                PlatformId = (int)DeviceInfoModel.PlatformId,
                DeviceId = (int)DeviceInfoModel.DeviceCategory,
                TrackingAccountId = AccountPrefsController.AccountId
            };

            this.SendCoreServerMessageSignal.Dispatch(WLMobileCoreCommand.Register, msg,
                new LockConditionVO(GameLockBehaviourType.Lock));
        }

        /// <summary>
        /// Each read gives a freshly generated password and an email with a random number from 0 to
        /// 999, because Unity's integer Random.Range excludes its upper bound. The player id is -1
        /// and the language is the device language.
        /// </summary>
        public AccountVO FakeAccountVO
        {
            get
            {
                return new AccountVO(-1, "fakePlayerName", AccountDataGenerator.GeneratePassword(), "player" + Random.Range(0, 1000) + "@players.example", LocaleModel.DeviceLanguageCode);
            }
        }        
    }
}
