using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;

namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// A request to recruit (or heal) an amount of one unit in a kingdom.
    /// </summary>
    public class RecruitUnitVO
    {
        public int UnitId { get; set; }

        public int Amount { get; set; }

        public MilitaryType MilitaryType { get; set; }

        public MilitaryProductionType MilitaryProductionType { get; set; }

        public KingdomType KingdomType { get; set; }
    }
}
