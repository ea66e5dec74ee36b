using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.gameEntity.items.itemComponents;
using com.elroria.warlands.gameplay.gameEntity.serverData;

namespace com.elroria.warlands.gameplay.gameEntity.helpers
{
    /// <summary>
    /// Turns the server's buffs into entity buffs and sums buffs onto a value.
    /// </summary>
    public static class BuffHelper
    {
        /// <summary>
        /// The buff named after its source item when the balancing data knows that item.
        /// </summary>
        public static IBuff ConvertRemoteBuff(DataBuffSynchronisationDataClient remoteBuff, BalancingXmlModel xmlModel)
        {
            ItemXmlNodeVO source = xmlModel != null ? xmlModel.GetItemVOById(remoteBuff.SourceObjectId) : null;
            return new Buff
            {
                IsClientBuff = false,
                BuffId = remoteBuff.BuffId,
                Value = remoteBuff.Value,
                CalculationPosition = remoteBuff.CalculationPosition,
                TargetItemId = remoteBuff.PropertyId,
                SourceItemId = remoteBuff.SourceObjectId,
                StartsInSeconds = remoteBuff.StartsInSeconds,
                EndingInSeconds = remoteBuff.EndingInSeconds,
                ScopeIds = remoteBuff.ScopeIds ?? new List<int>(),
                SourceName = source != null ? source.Name : null
            };
        }

        /// <summary>
        /// Adds the buffs' values to the base value, as buffed properties do. With onlyActive a
        /// buff that has not started yet counts nothing. Without a base value it is the buffs' sum.
        /// </summary>
        public static double CalcBuffs(this List<IBuff> buffs, double baseValue = 0, bool onlyActive = true)
        {
            if (buffs == null)
            {
                return baseValue;
            }

            double value = baseValue;
            foreach (IBuff buff in buffs)
            {
                if (onlyActive && buff.StartsInSeconds > 0)
                {
                    continue;
                }
                value += buff.Value;
            }
            return value;
        }
    }
}
