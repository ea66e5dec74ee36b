/*
 * Reacts to the core login reply. On success it records the first login time, announces the login,
 * starts the payment module and initializes tracking with the injection binder. The handled
 * failure codes are logged as warnings on the network channel, and any other error code passes
 * through the switch with no effect.
 */
using Com.Quabeto.Core.Protocol.Player;
using com.elroria.warlands.account.signals;
using com.elroria.warlands.externalLogging;
using com.elroria.warlands.externalLogging.model.logVO;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.paymentShop;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.tracking.components;
using com.elroria.warlands.tracking.model;
using com.elroria.warlands.utils;
using Source.com.elroria.warlands.account.signals;
using strange.extensions.injector.api;
using UnityEngine;

namespace com.elroria.warlands.account.controller.response
{
    /// <summary>
    /// Handles the core login reply; 10005 counts as success, and only 10011 and 10018 are logged
    /// among the failure codes. 10018, the email failed, also starts the invalid email treatment.
    /// </summary>
    public class AccountLoginResponseCommand : AGameServerMessageCommand<LoginResponseMsg>
    {
        public AccountLoginResponseCommand()
        {
        }

        [Inject]
        public LoginSuccessfulSignal LoginSuccessfulSignal { private get; set; }

        [Inject]
        public InitializePaymentCoreModuleSignal InitializePaymentCoreModuleSignal { private get; set; }

        [Inject]
        public IInjectionBinder InjectionBinder { private get; set; }

        [Inject]
        public TrackingModel TrackingModel { private get; set; }

        [Inject]
        public InvalidEmailTreatmentSignal InvalidEmailTreatmentSignal { private get; set; }

        public override void HandleResponse()
        {
            // The login time is stored before LoginSuccessfulSignal is dispatched, so listeners
            // already see IsFirstLogin cleared.
            if(MessageObject.ErrorCode == 10005)
            {
                SaveLoginTime();
                LoginSuccessfulSignal.Dispatch();
                InitializePaymentCoreModuleSignal.Dispatch();
                // This is a static call, so it is handed the injection binder instead of receiving
                // injections.
                TuneMobileAppTracking.InitializeTune(InjectionBinder);
            }
            else
            {
                switch (MessageObject.ErrorCode)
                {
                    case 10011:
                    {
                        // Both handled cases log an AccountExtLogVO that carries a fixed code
                        // string and the server's LoginResult.
                        var logVO = new AccountExtLogVO("4002", MessageObject.LoginResult);
                        GGLog.Log(LogType.Warning, logVO, LogMessageType.Network);
                        break;
                    }
                    case 10018:
                        {
                            var logVO = new AccountExtLogVO("4001", MessageObject.LoginResult);
                            GGLog.Log(LogType.Warning, logVO, LogMessageType.Network);
                            // The stored email failed: the player switches to another account or
                            // erases this one.
                            InvalidEmailTreatmentSignal.Dispatch();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Records the time only while IsFirstLogin is set, in milliseconds since startup rounded
        /// to an int, so 12.3456 s becomes 12346. Later logins leave the value unchanged.
        /// </summary>
        private void SaveLoginTime()
        {
            if (TrackingModel.IsFirstLogin)
            {
                TrackingModel.LoginTimeInMs = Mathf.RoundToInt(TimeUtil.RealTimeSinceStartup * 1000);
                TrackingModel.IsFirstLogin = false;
            }
        }
    }
}
