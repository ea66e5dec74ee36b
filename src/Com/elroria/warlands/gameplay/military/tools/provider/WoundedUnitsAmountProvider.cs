using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;

namespace com.elroria.warlands.gameplay.military.tools.provider
{
    /// <summary>
    /// Counts the wounded soldiers of a kingdom: the area holds each wounded soldier type as a
    /// value under the wounded item's id.
    /// </summary>
    public class WoundedUnitsAmountProvider
    {
        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        /// <summary>
        /// The wounded of every type together; 0 for a kingdom without an area.
        /// </summary>
        public int GetAmountOfAllWoundedUnits(KingdomType kingdomType)
        {
            AreaEntity area = GameEntityModel.GetAreaForKingdom(kingdomType, null);
            int amount = 0;
            if (area == null)
            {
                return amount;
            }
            foreach (WoundedSoldierItemXmlNodeVo wounded in BalancingXmlModel.GetItemVOs<WoundedSoldierItemXmlNodeVo>())
            {
                amount += area.HasItem(wounded.Id) ? area.GetIntValue(wounded.Id) : 0;
            }
            return amount;
        }
    }
}
