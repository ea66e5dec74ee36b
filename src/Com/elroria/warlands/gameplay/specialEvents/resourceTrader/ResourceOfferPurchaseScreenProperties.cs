/*
 * Screen properties for buying one resource offer: the event package node, a text id and the
 * kingdom. The package and text id are fixed at construction; the kingdom can be changed later.
 */
namespace com.elroria.warlands.gameplay.specialEvents.resourceTrader
{
    using gameplay.specialEvents.model;
    using uiSystem;
    using gameEntity.entities.area.enums;

    public class ResourceOfferPurchaseScreenProperties : IScreenPropertiesVO
    {
        public EventPackageXmlNodeVO EventPackageXmlNodeVO { get; private set; }
        public string TextID { get; private set; }
        public KingdomType KingdomType { get; set; }

        public ResourceOfferPurchaseScreenProperties(
            EventPackageXmlNodeVO vo, 
            string textID, 
            KingdomType kingdomType)
        {
            this.EventPackageXmlNodeVO = vo;
            this.TextID = textID;
            this.KingdomType = kingdomType;
        }
    }
}
