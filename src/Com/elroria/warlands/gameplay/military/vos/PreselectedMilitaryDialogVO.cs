using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;

namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// What a military dialog opens with: the kingdom, unit kind and list, the mode and the hero
    /// it equips.
    /// </summary>
    public class PreselectedMilitaryDialogVO
    {
        public KingdomType KingdomType { get; set; }

        public MilitaryType MilitaryType { get; set; }

        public MilitaryProductionType MilitaryProductionType { get; set; }

        public MilitaryDialogMode MilitaryDialogMode { get; set; }

        public int HeroId { get; set; }
    }
}
