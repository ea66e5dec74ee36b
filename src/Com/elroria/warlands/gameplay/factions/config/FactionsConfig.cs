/*
 * Registers the faction feature with the injection and mediation binders. FactionsModel and
 * FactionChangeResponseSignal become singletons, so the init command, the response command and the
 * dialog mediator share one instance of each. ChangeFaction server responses are routed to
 * FactionChangeNetworkResponseCommand, and ChangeFactionDialogView gets
 * ChangeFactionDialogMediator.
 */
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.factions.controller;
using com.elroria.warlands.gameplay.factions.signal;
using com.elroria.warlands.gameplay.factions.model;
using strange.extensions.mediation.api;
using strange.extensions.injector.api;
using com.elroria.warlands.gameplay.factions.view;

namespace com.elroria.warlands.gameplay.factions.config
{
    public class FactionsConfig : AGameplayConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            // Keeps the base bindings; the lines below only add the faction ones.
            base.SetupBindings(injectionBinder);
            injectionBinder.Bind<FactionsModel>().To<FactionsModel>().ToSingleton();
            injectionBinder.Bind<FactionChangeResponseSignal>().To<FactionChangeResponseSignal>().ToSingleton();
        }

        protected override void SetupServerCommandBindings()
        {
            base.SetupServerCommandBindings();
            MapServerCommand<FactionChangeNetworkResponseCommand>(DataMobileCommandNetwork.DataMobileCommandType.ChangeFaction);
        }

        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            mediationBinder.Bind<ChangeFactionDialogView>().To<ChangeFactionDialogMediator>();
        }

    }
}
