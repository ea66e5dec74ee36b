using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// The properties of the recruiting (and healing) dialog: the unit level shown, and the
    /// resources and slot capacities the amount slider is limited by. Coins and gems are the
    /// player's; food, wood, stone and the capacities are those of the kingdom's area.
    /// </summary>
    public class RecruitingInfoDialogVO : IScreenPropertiesVO
    {
        public MilitaryItemVO MilitaryItemVO { get; set; }

        public string FactionName { get; set; }

        public int CoinsAmount { get; set; }

        public int GemsAmount { get; set; }

        public int FoodAmount { get; set; }

        public int WoodAmount { get; set; }

        public int StoneAmount { get; set; }

        public int RecruitmentSlotCapacity { get; set; }

        public int ProductionSlotCapacity { get; set; }

        public int HealingSlotCapacity { get; set; }

        public KingdomType KingdomType { get; set; }

        /// <summary>
        /// The level xml id for recruiting, the wounded soldier's item id for healing.
        /// </summary>
        public int LevelId { get; set; }
    }
}
