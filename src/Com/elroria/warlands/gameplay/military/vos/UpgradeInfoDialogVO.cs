using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// The properties of the upgrade dialog: the unit's current level, the level the upgrade
    /// leads to and how long the upgrade takes (seconds).
    /// </summary>
    public class UpgradeInfoDialogVO : IScreenPropertiesVO
    {
        public MilitaryType MilitaryType { get; set; }

        public MilitaryItemVO CurrentMilitaryItemVO { get; set; }

        public MilitaryItemVO NextMilitaryItemVO { get; set; }

        public int UpgradeDuration { get; set; }
    }
}
