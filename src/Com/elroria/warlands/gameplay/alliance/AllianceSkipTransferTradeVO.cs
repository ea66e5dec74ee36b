using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

namespace com.elroria.warlands.gameplay.alliance
{
    /// <summary>
    /// The alliance trade transfer to let arrive at once: the kingdom it was sent from and the
    /// player it goes to.
    /// </summary>
    public class AllianceSkipTransferTradeVO
    {
        public KingdomType SourceKingdomType { get; set; }

        public int PlayerId { get; set; }
    }
}
