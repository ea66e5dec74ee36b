using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// The properties of the unit info dialog: which unit and at which level it opens.
    /// </summary>
    public class MilitaryInfoDialogPropertiesVO : IScreenPropertiesVO
    {
        public MilitaryInfoDialogPropertiesVO(MilitaryType militaryType, int unitId, int levelId)
        {
            MilitaryType = militaryType;
            UnitId = unitId;
            LevelId = levelId;
        }

        public MilitaryType MilitaryType { get; private set; }

        public int UnitId { get; private set; }

        public int LevelId { get; private set; }
    }
}
