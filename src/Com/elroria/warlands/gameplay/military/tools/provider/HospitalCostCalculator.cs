using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;

namespace com.elroria.warlands.gameplay.military.tools.provider
{
    /// <summary>
    /// Prices healing all wounded soldiers of a kingdom at once ("heal all" in the hospital).
    /// </summary>
    public class HospitalCostCalculator
    {
        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        /// <summary>
        /// Each wounded type's amount times its per-unit "reviveAll" cost, summed; a type without
        /// that cost adds nothing. For example 10 wounded at 2 and 5 at 3 cost 35.
        /// </summary>
        public float GetHealAllCosts(KingdomType kingdomType)
        {
            AreaEntity area = GameEntityModel.GetAreaForKingdom(kingdomType, null);
            float costs = 0;
            if (area == null)
            {
                return costs;
            }
            foreach (WoundedSoldierItemXmlNodeVo wounded in BalancingXmlModel.GetItemVOs<WoundedSoldierItemXmlNodeVo>())
            {
                int amount = area.HasItem(wounded.Id) ? area.GetIntValue(wounded.Id) : 0;
                if (amount > 0)
                {
                    costs += amount * GetCostPerUnit(wounded);
                }
            }
            return costs;
        }

        private static float GetCostPerUnit(WoundedSoldierItemXmlNodeVo wounded)
        {
            foreach (CostXmlNodeVO cost in wounded.UnitCosts)
            {
                if (cost.CostType == CostTypeConstants.ReviveAll)
                {
                    return cost.Amount;
                }
            }
            return 0;
        }
    }
}
