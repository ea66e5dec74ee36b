using com.elroria.warlands.gameplay.hud.view.alliancePanel;
using com.elroria.warlands.gameplay.hud.view.TopVisitPanel;
using com.elroria.warlands.gameplay.hud.view.TopBarPanel;
using com.elroria.warlands.gameplay.network.controller;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.gameplay.hud.config
{
    /// <summary>
    /// Wires the HUD panels: the alliance panel with its open help requests and the top panel of a
    /// visited castle.
    /// </summary>
    public class HUDConfig : AGameplayConfig
    {
        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            base.SetupMediatorBindings(mediationBinder);
            mediationBinder.BindView<AlliancePanelView>().To<AlliancePanelMediator>();
            mediationBinder.BindView<VisitTopPanelView>().To<VisitTopPanelMediator>();
        }
    }
}
