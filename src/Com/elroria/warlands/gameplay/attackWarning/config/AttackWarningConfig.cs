/*
 * Registers the attack warning feature with the StrangeIoC container. It adds singletons for the
 * data provider, the model and the protection-updated signal. It pairs the warning dialog, shield
 * dialog and button panel views with their mediators. It binds the clicked-entry signal to its
 * command and maps one server command type to a response command.
 */
using com.elroria.warlands.gameplay.attackWarning.controller;
using com.elroria.warlands.gameplay.attackWarning.model;
using com.elroria.warlands.gameplay.attackWarning.signal;
using com.elroria.warlands.gameplay.attackWarning.utils;
using com.elroria.warlands.gameplay.attackWarning.view;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.postAttack.controller;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace com.elroria.warlands.gameplay.attackWarning.config {
    
    public class AttackWarningConfig : AGameplayConfig {
		
        public override void SetupBindings(IInjectionBinder injectionBinder) {
            // Base bindings are set up first, then the feature's own singletons are added.
            base.SetupBindings(injectionBinder);
            
            //**** Util ****
            BindSingleton<AttackWarningDataProvider>(injectionBinder);
            
            //**** Model ****
            BindSingleton<AttackWarningModel>(injectionBinder);
            
            //**** Signals ****
            BindSingleton<AttackProtectionUpdatedSignal>(injectionBinder);          
        }

        public override void SetupMediatorBindings(IMediationBinder mediationBinder) {
            mediationBinder.BindView<AttackWarningDialogView>().To<AttackWarningDialogMediator>();
            mediationBinder.BindView<ShieldOfPeaceDialogView>().To<ShieldOfPeaceDialogMediator>();
            mediationBinder.BindView<AttackWarningButtonPanelView>().To<AttackWarningButtonPanelMediator>();
        }

        public override void SetupCommandBindings(ICommandBinder commandBinder) {      
            // Dispatching WarningEntryClickedSignal runs WarningEntryClickedCommand, with the
            // signal's int injected as the command's BattleId.
            commandBinder.Bind<WarningEntryClickedSignal>().To<WarningEntryClickedCommand>();
        }

        protected override void SetupServerCommandBindings() {
            // A bought shield is answered with the area's new attack protection.
            MapServerCommand<PostAttackProtectionNetworkResponseCommand>(DataMobileCommandType.BuyProtectionTime);
        }
    }
}
