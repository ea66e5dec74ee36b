using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork;

using strange.extensions.mediation.api;

using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.specialEvents.resourceTrader;
using com.elroria.warlands.specialEventSystem.View;
using com.elroria.warlands.specialEventSystem.controller;
using com.elroria.warlands.specialEventSystem.signal;
using com.elroria.warlands.specialEventSystem.controller.response;
using com.elroria.warlands.specialEventSystem.model;


namespace com.elroria.warlands.specialEventSystem.config
{
    /// <summary>
    /// Wires the special event system into the container: views with their mediators, shared
    /// singletons, commands and server responses.
    /// </summary>
    public class SpecialEventSystemConfigCommand : AGameplayConfig
    {
        #region AConfig implementation

        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            base.SetupMediatorBindings(mediationBinder);
			mediationBinder.BindView<EventStreamDialogView>().To<EventStreamDialogMediator>();
			mediationBinder.BindView<ActivityChestCollectDialogView>().To<ActivityChestCollectDialogMediator>();
			mediationBinder.BindView<CastleRefillPackPurchaseDialogView>().To<CastleRefillPackPurchaseDialogMediator>();
			mediationBinder.BindView<ResourceTraderView>().To<ResourceTraderMediator>();


        }

        public override void SetupBindings(strange.extensions.injector.api.IInjectionBinder injectionBinder)
        {
            base.SetupBindings(injectionBinder);

            // A single shared provider, so every injection point sees the same event stream.
            injectionBinder.Bind<EventStreamProvider>().To<EventStreamProvider>().ToSingleton();

			BindSingleton<SpecialEventModel>(injectionBinder);
			// Bound as a singleton so that a dispatch from anywhere reaches the view controller
			// that listens to this instance.
			BindSingleton<UpdatedSpecialEventsSignal>(injectionBinder);
			BindSingleton<GetSpecialEventGOSignal>(injectionBinder);
        }

        public override void SetupCommandBindings(strange.extensions.command.api.ICommandBinder commandBinder)
        {
            commandBinder.Bind<SpecialEventRestrictedSignal>().To<SpecialEventRestrictedCommand>();
            commandBinder.Bind<EventStreamOpenEventSignal>().To<EventStreamOpenEventCommand>();
        }

        protected override void SetupServerCommandBindings()
        {
            base.SetupServerCommandBindings();
            
            // Each server command type is mapped to the response command that handles it.
            MapServerCommand<SpecialEventStartAllNetworkResponseCommand>(DataMobileCommandType.SpecialEventStartAll);
            MapServerCommand<SpecialEventStartNetworkResponseCommand>(DataMobileCommandType.SpecialEventStart);
            MapServerCommand<SpecialEventEndNetworkResponseCommand>(DataMobileCommandType.SpecialEventEnd);
            MapServerCommand<ActivityChestUpdateResponseCommand>(DataMobileCommandType.ActivityChestUpdate);
            MapServerCommand<CollectActivityChestResponseCommand>(DataMobileCommandType.CollectActivityChest);
            MapServerCommand<TraderEventBuyPackResponseCommand>(DataMobileCommandType.TraderEventBuyPack);
            MapServerCommand<ResourceTraderRefillResponseCommand>(DataMobileCommandType.ResourceTraderRefill);

        }

        #endregion
    }
}
