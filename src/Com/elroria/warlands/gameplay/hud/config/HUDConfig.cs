using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.gameplay.happiness;
using com.elroria.warlands.gameplay.header;
using com.elroria.warlands.gameplay.hud.signal;
using com.elroria.warlands.gameplay.hud.view.alliancePanel;
using com.elroria.warlands.gameplay.hud.view.BottomMenuPanel;
using com.elroria.warlands.gameplay.hud.view.ProductionPanel;
using com.elroria.warlands.gameplay.progressTracking.signal;
using com.elroria.warlands.gameplay.hud.view.WorldMapIndicatorPanel;
using com.elroria.warlands.gameplay.hud.view.TopVisitPanel;
using com.elroria.warlands.gameplay.hud.view.TopBarPanel;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.progressTracking.controller;
using strange.extensions.command.api;
using com.elroria.warlands.gameplay.vip;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.gameplay.hud.config
{
    /// <summary>
    /// Wires the HUD panels: the alliance panel with its open help requests and the top panel of a
    /// visited castle, the world map indicators of the own castles and heroes (with the own castle
    /// update signal and the hero portrait factory that they use), and the production panel with
    /// its row factory and signals, the own player's top panel (honour, happiness, VIP) with the
    /// happiness it shows, the happiness and VIP dialogs that it opens, and the castle's bottom menu.
    /// </summary>
    public class HUDConfig : AGameplayConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            BindSingleton<OwnCastleUpdatedSignal>(injectionBinder);
            injectionBinder.Bind<WorldMapHeroSelectionVOFactory>().To<WorldMapHeroSelectionVOFactory>();
            BindSingleton<ProductionPanelExpansionChangedSignal>(injectionBinder);
            BindSingleton<ProgressTrackingModelChangedSignal>(injectionBinder);
            BindSingleton<HUDProductionItemVOFactory>(injectionBinder);
            BindSingleton<HappinessModel>(injectionBinder);
            BindSingleton<HappinessUpdatedSignal>(injectionBinder);
        }

        public override void SetupCommandBindings(ICommandBinder commandBinder)
        {
            // The writer of the progress tracking model that the production panel reads.
            commandBinder.Bind<UpdateProgressEntrySignal>().To<UpdateProgressEntryCommand>();
        }

        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            base.SetupMediatorBindings(mediationBinder);
            mediationBinder.BindView<AlliancePanelView>().To<AlliancePanelMediator>();
            mediationBinder.BindView<VisitTopPanelView>().To<VisitTopPanelMediator>();
            mediationBinder.BindView<WorldMapIndicatorPanelView>().To<WorldMapIndicatorPanelMediator>();
            mediationBinder.BindView<HUDProductionPanelView>().To<HUDProductionPanelMediator>();
            mediationBinder.BindView<PlayerTopPanelView>().To<PlayerTopPanelMediator>();
            mediationBinder.BindView<BottomMenuPanelView>().To<BottomMenuPanelMediator>();
            mediationBinder.BindView<HappinessDialogView>().To<HappinessDialogMediator>();
            mediationBinder.BindView<VIPDialogView>().To<VIPDialogMediator>();
        }
    }
}
