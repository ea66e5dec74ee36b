/*
 * Wires the account feature into the StrangeIoC context. It registers the prefs controller under
 * IAccountPrefsProvider and the account signals as singletons, maps signals to the commands that
 * handle them, binds three dialog views to their mediators, and routes server replies to response
 * commands. VersionCheckPassedSignal starts the flow: LoginCommand leads to a registration or
 * login request, and the core replies come back through the Register and Login mappings below.
 * Each override calls its base first, so the base bindings exist before these are added.
 */
using com.elroria.warlands.account.controller;
using com.elroria.warlands.account.controller.request;
using com.elroria.warlands.account.controller.response;
using com.elroria.warlands.account.signals;
using com.elroria.warlands.account.view.dialog;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.versionCheck.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Protocol;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.account.config
{
    public class AccountConfig : AGameplayConfig
    {
        public AccountConfig()
        {
        }

        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            base.SetupBindings(injectionBinder);

            // Bound as a singleton, so every injection of IAccountPrefsProvider reaches the same
            // controller and the same zone preference access.
            BindSingletonToInterface<AccountPrefsController, IAccountPrefsProvider>(injectionBinder);
            // Signals are bound as singletons so that a dispatcher and its listeners share one
            // instance.
            BindSingleton<LoginSuccessfulSignal>(injectionBinder);
            BindSingleton<RegisterAccountSuccessfulSignal>(injectionBinder);
            BindSingleton<AccountLoginChangedSignal>(injectionBinder);
            BindSingleton<AccountChangeFailureSignal>(injectionBinder);
            BindSingleton<AccountSwitchFailureSignal>(injectionBinder);
            BindSingleton<InitializePaymentCoreModuleSignal>(injectionBinder);
        }

        public override void SetupCommandBindings(ICommandBinder commandBinder)
        {
            base.SetupCommandBindings(commandBinder);

            // Passing the version check starts the account flow, and LoginCommand then chooses
            // registration or login.
            commandBinder.Bind<VersionCheckPassedSignal>().To<LoginCommand>();
            commandBinder.Bind<RequestAccountLoginSignal>().To<RequestAccountLoginCommand>();
            commandBinder.Bind<RequestAccountRegistrationSignal>().To<RequestAccountRegistrationCommand>();
            commandBinder.Bind<RequestAccountSwitchSignal>().To<RequestAccountSwitchCommand>();
            commandBinder.Bind<RequestUserAppRestartSignal>().To<Assets.Source.com.elroria.warlands.account.controller.RequestUserAppRestartCommand>();
            // This signal is also bound as a singleton above, and AccountLoginResponseCommand
            // dispatches it after a successful login.
            commandBinder.Bind<InitializePaymentCoreModuleSignal>().To<gameplay.paymentShop.InitializePaymentCoreModuleCommand>();
        }

        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            base.SetupMediatorBindings(mediationBinder);

            mediationBinder.Bind<AccountSwitchDialogView>().To<AccountSwitchDialogMediator>();
            mediationBinder.Bind<AccountSwitchConfirmationDialogView>().To<AccountSwitchConfirmationDialogMediator>();
            mediationBinder.Bind<AccountSettingsDialogView>().To<AccountSettingsDialogMediator>();
        }

        /// <summary>
        /// Core commands (Register, Login) and the gameplay command PlayerLoginChange are mapped
        /// through separate methods, one for each message family.
        /// </summary>
        protected override void SetupServerCoreCommandBindings()
        {
            // A successful registration reply dispatches RequestAccountLoginSignal, so the Login
            // mapping is normally reached right after this one.
            MapServerCoreCommand<RegisterAccountResponseCommand>(WLMobileCoreCommand.Register);
            MapServerCoreCommand<AccountLoginResponseCommand>(WLMobileCoreCommand.Login);
        }

        protected override void SetupServerCommandBindings()
        {
            MapServerCommand<AccountLoginChangeResponseCommand>(DataMobileCommandNetwork.DataMobileCommandType.PlayerLoginChange);
        }
    }
}
