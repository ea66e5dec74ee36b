/*
 * Registers the hero cave feature with the injection framework. Three signals are bound as
 * singletons, and the dialog and panel views each get a mediator. Three server command types are
 * routed to their response commands.
 */
using com.elroria.warlands.gameplay.heroCave.controller.response;
using com.elroria.warlands.gameplay.heroCave.signal;
using com.elroria.warlands.gameplay.heroCave.view;
using com.elroria.warlands.gameplay.network.controller;
using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.gameplay.heroCave.config
{
    public class HeroCaveConfig : AGameplayConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
	        BindSingleton<HeroCaveStateChangedSignal>(injectionBinder);
	        BindSingleton<HeroCaveRewardsCollectedSignal>(injectionBinder);
	        BindSingleton<HeroUnlockedSignal>(injectionBinder);
        }

        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            // Each view instance gets its own mediator created when the view registers.
            mediationBinder.BindView<HeroCaveDialogView>().To<HeroCaveDialogMediator>();
			mediationBinder.BindView<HeroCavePanelView>().To<HeroCavePanelMediator>();
        }

	    protected override void SetupServerCommandBindings()
	    {
		    // Runs the inherited server command setup before adding the three hero cave mappings.
		    base.SetupServerCommandBindings();
		    MapServerCommand<SendHeroToCaveNetworkResponseCommand>(DataMobileCommandType.SendHeroToCave);
		    MapServerCommand<HeroReturnedFromCaveNetworkResponseCommand>(DataMobileCommandType.HeroReturnedFromCave);
		    MapServerCommand<CollectHeroCaveRewardsNetworkResponseCommand>(DataMobileCommandType.CollectHeroCaveRewards);
	    }
	}
}
