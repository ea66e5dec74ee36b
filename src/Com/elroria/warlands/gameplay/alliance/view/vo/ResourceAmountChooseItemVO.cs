using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.items;

namespace com.elroria.warlands.gameplay.alliance.view.vo
{
    /// <summary>
    /// One resource of the donate dialog: its stock in the source kingdom and at the destination,
    /// the destination's capacity (0 for no limit) and the amount chosen to send.
    /// </summary>
    public class ResourceAmountChooseItemVO
    {
        public IInventoryItem SourceStockItem { get; set; }

        public IInventoryItem DestinationStockItem { get; set; }

        public int DestinationStockCapacity { get; set; }

        public KingdomType SourceKingdomType { get; set; }

        public int ChosenAmount { get; set; }

        public bool ShowResource { get; set; }
    }
}
