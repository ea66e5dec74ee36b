using System;

namespace com.elroria.warlands.gameplay.hud.view.ProductionPanel.vos
{
    /// <summary>
    /// The text ids of the HUD production panel's templated rows, set on its view.
    /// </summary>
    [Serializable]
    public class ProductionPanelTexIdConfigVO
    {
        public string GeneralBuilding;
        public string UpgradeUnit;
        public string UpgradeUnitBooster;
    }
}
