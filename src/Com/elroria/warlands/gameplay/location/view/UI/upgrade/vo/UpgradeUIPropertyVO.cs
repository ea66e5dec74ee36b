using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.location.view.UI.upgrade.vo
{
    /// <summary>
    /// What the upgrade dialog is opened for: the building to upgrade.
    /// </summary>
    public class UpgradeUIPropertyVO : IScreenPropertiesVO
    {
        public IBasicBuildingVO BuildingVO { get; set; }
    }
}
