using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.progressTracking.vos;

namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// The unit level being upgraded for one military type, with the progress of the upgrade.
    /// </summary>
    public class UpgradeItemVO
    {
        public MilitaryType MilitaryType { get; set; }

        public int CurrentUnitId { get; set; }

        /// <summary>
        /// Xml id of the level being upgraded.
        /// </summary>
        public int CurrentLevelId { get; set; }

        public int CurrentLevel { get; set; }

        /// <summary>
        /// Text id of the unit's name.
        /// </summary>
        public string CurrentUnitName { get; set; }

        public IProgressTrackingVOReader ProgressTrackingReader { get; set; }
    }
}
