using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// The properties of the military production dialog: the kingdom it shows (changed when the
    /// player switches kingdoms in it), whether it offers the kingdom switcher, its title, the hero
    /// whose troops it recruits for and an item to focus on first (-1: none).
    /// </summary>
    public class MilitaryProductionDialogPropertiesVO : IScreenPropertiesVO
    {
        public MilitaryProductionDialogPropertiesVO()
        {
            ItemXmlId = -1;
        }

        public KingdomType KingdomType { get; set; }

        public bool HasKingdomSwitcher { get; set; }

        public MilitaryProductionTitleType MilitaryProductionTitle { get; set; }

        public int PreselectedID { get; set; }

        public int ItemXmlId { get; set; }
    }
}
