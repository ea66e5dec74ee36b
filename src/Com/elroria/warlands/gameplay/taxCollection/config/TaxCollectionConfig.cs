using com.elroria.warlands.gameplay.network.controller;
using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.gameplay.taxCollection.config
{
    /// <summary>
    /// Wires the tax collection: the bubble panel above the treasury and the collection reply,
    /// which reaches the panel by its signal.
    /// </summary>
    public class TaxCollectionConfig : AGameplayConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            BindSingleton<TaxCollectionResponseSignal>(injectionBinder);
        }

        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            base.SetupMediatorBindings(mediationBinder);
            mediationBinder.BindView<TaxCollectionPanelView>().To<TaxCollectionPanelMediator>();
        }

        protected override void SetupServerCommandBindings()
        {
            MapServerCommand<CollectTaxesResponseCommand>(DataMobileCommandType.CollectTaxes);
        }
    }
}
