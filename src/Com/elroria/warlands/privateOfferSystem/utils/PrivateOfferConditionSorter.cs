/*
 * Groups a flat condition array into lists keyed by the subtype the condition name refers to:
 * player level, player XP, stone or wood. Each known name, whether in its Between, Min, Max or
 * Equals form, maps to its subtype. The resulting dictionary is what the checker looks up by
 * subtype.
 */
using System.Collections.Generic;
using com.elroria.warlands.privateOfferSystem.enums;
using com.elroria.warlands.privateOfferSystem.model.vos.json.conditions;
using log4net;

namespace com.elroria.warlands.privateOfferSystem.utils
{
    public static class PrivateOfferConditionSorter
    {
        public static Dictionary<PrivateOfferConditionSubType, List<PrivateOfferConditionVO>> CreateSortedConditionLists(PrivateOfferConditionVO[] offerConditions)
        {
            Dictionary<PrivateOfferConditionSubType, List<PrivateOfferConditionVO>> sortedConditions =
                new Dictionary<PrivateOfferConditionSubType, List<PrivateOfferConditionVO>>();

            // Builds a new dictionary on each call; PrivateOfferVO calls this on every access to
            // its condition properties.
            foreach (PrivateOfferConditionVO conditionVo in offerConditions)
            {
                PrivateOfferConditionParamsVO condParams = conditionVo.Params;
                // Conditions without params are dropped here, so every listed condition has
                // params.
                if (condParams == null)
                {
                    continue;
                }

                PrivateOfferConditionSubType conditionSubType = PrivateOfferConditionSubType.Undefined;
                switch (conditionVo.ConditionType)
                {
                    case "playerLevelBetween":
                    case "playerLevelMin":
                    case "playerLevelMax":
                    case "playerLevelEquals":
                        conditionSubType = PrivateOfferConditionSubType.PlayerLevel;
                        break;
                    case "playerXPBetween":
                    case "playerXPMin":
                    case "playerXPMax":
                    case "playerXPEquals":
                        conditionSubType = PrivateOfferConditionSubType.PlayerXP;
                        break;
                    case "stoneBetween":
                    case "stoneMin":
                    case "stoneMax":
                    case "stoneEquals":
                        conditionSubType = PrivateOfferConditionSubType.Stone;
                        break;
                    case "woodBetween":
                    case "woodMin":
                    case "woodMax":
                    case "woodEquals":
                        conditionSubType = PrivateOfferConditionSubType.Wood;
                        break;
                }

                // Unknown or null names stay Undefined and are dropped.
                if (conditionSubType != PrivateOfferConditionSubType.Undefined)
                {
                    // Input order is kept within each list; for example, playerLevelMin, stoneMax,
                    // playerLevelMax give PlayerLevel [playerLevelMin, playerLevelMax] and Stone
                    // [stoneMax].
                    if (sortedConditions.ContainsKey(conditionSubType))
                    {
                        sortedConditions[conditionSubType].Add(conditionVo);
                    }
                    else
                    {
                        sortedConditions.Add(conditionSubType, new List<PrivateOfferConditionVO>() { conditionVo });

                    }
                }
            }
            // Subtypes with no conditions have no key, which the checker reads as passing.
            return sortedConditions;
        }
    }
}
