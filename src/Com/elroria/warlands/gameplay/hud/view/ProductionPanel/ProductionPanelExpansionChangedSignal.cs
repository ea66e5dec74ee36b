using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.hud.view.ProductionPanel
{
    /// <summary>
    /// Dispatched with true when the HUD production panel was expanded, false when collapsed.
    /// </summary>
    public class ProductionPanelExpansionChangedSignal : Signal<bool>
    {
    }
}
