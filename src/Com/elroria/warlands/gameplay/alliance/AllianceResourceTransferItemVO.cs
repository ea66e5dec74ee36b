using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.kingdoms.enums;

namespace com.elroria.warlands.gameplay.alliance
{
    /// <summary>
    /// One resource of the alliance trading tab: the resource, the amount the own castle holds in
    /// the kingdom, the most that can be sent (Capacity) and the shipping cost factor.
    /// </summary>
    public class AllianceResourceTransferItemVO
    {
        public ItemXmlNodeVO BalancingVO { get; set; }

        public float ShippingCosts { get; set; }

        public KingdomType KingdomType { get; set; }

        public int AmountSource { get; set; }

        public int Capacity { get; set; }

        public KingdomSendDialogTransferType KingdomSendDialogTransferType { get; set; }
    }
}
