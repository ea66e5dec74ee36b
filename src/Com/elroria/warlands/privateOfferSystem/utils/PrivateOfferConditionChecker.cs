/*
 * Evaluates numeric player values against conditions already grouped by subtype, and looks up a
 * single condition for display. IsPassingCondition treats missing data as a pass and fails on the
 * first matching condition that rejects the value. CheckCondition holds the comparison rule for
 * each condition name.
 */
using System.Collections.Generic;
using com.elroria.warlands.privateOfferSystem.enums;
using com.elroria.warlands.privateOfferSystem.model.vos.json.conditions;
using log4net;

namespace com.elroria.warlands.privateOfferSystem.utils
{
    public static class PrivateOfferConditionChecker
    {
        /// <summary>
        /// conditionValue is the player's current number for conditionSubType.
        /// </summary>
        public static bool IsPassingCondition(Dictionary<PrivateOfferConditionSubType, List<PrivateOfferConditionVO>> sortedConditions, string conditionType, PrivateOfferConditionSubType conditionSubType, int conditionValue)
        {
            // Having no sorted conditions at all, for instance before parsing, counts as passing.
            if (sortedConditions == null)
            {
                return true;
            }

            List<PrivateOfferConditionVO> conditions;
            if (!sortedConditions.TryGetValue(conditionSubType, out conditions))
            {
                // It's always better to return true than to stop the game running, so stay positive
                return true;
            }

            // Stops at the first condition that rejects the value; an empty list passes.
            foreach (PrivateOfferConditionVO conditionVo in conditions)
            {
                if (conditionVo.ConditionType != conditionType)
                {
                    continue;
                }
                if (!CheckCondition(conditionValue, conditionVo))
                {
                    return false;
                }
            }
            return true;
        }

        public static PrivateOfferConditionVO GetCondition(Dictionary<PrivateOfferConditionSubType, List<PrivateOfferConditionVO>>
            sortedConditions, string conditionType, PrivateOfferConditionSubType conditionSubType)
        {
            // Returns null when nothing is sorted or no condition exists for the subtype.
            if (sortedConditions == null)
            {
                return null;
            }

            List<PrivateOfferConditionVO> conditions;
            if (!sortedConditions.TryGetValue(conditionSubType, out conditions))
            {
                return null;
            }

            foreach (PrivateOfferConditionVO conditionVo in conditions)
            {
                if (conditionVo.ConditionType != conditionType)
                {
                    return conditionVo;
                }
            }
            return null;
        }

        /// <summary>
        /// Compares one value against one condition's params according to the condition name.
        /// </summary>
        private static bool CheckCondition(int conditionValue, PrivateOfferConditionVO condition)
        {
            // A condition without params passes.
            PrivateOfferConditionParamsVO condParams = condition.Params;
            if (condParams == null)
            {
                return true;
            }
            bool result = true;
            // Any name not listed below leaves the result true.
            switch (condition.ConditionType)
            {
                case "playerLevelBetween":
                case "playerXPBetween":
                case "stoneBetween":
                case "woodBetween":
                    // Between keeps both bounds: with Min 5 and Max 10, values 5 and 10 pass while
                    // 4 and 11 fail.
                    if (conditionValue < condParams.Min || conditionValue > condParams.Max)
                    {
                        result = false;
                    }
                    break;
                case "playerLevelMin":
                case "playerXPMin":
                case "stoneMin":
                case "woodMin":
                    // Min is strict: with Value 10, 10 fails and 11 passes.
                    if (conditionValue <= condParams.Value)
                    {
                        result = false;
                    }
                    break;
                case "playerLevelMax":
                case "playerXPMax":
                case "stoneMax":
                case "woodMax":
                    // Max is strict too: with Value 10, 9 passes and 10 fails.
                    if (conditionValue >= condParams.Value)
                    {
                        result = false;
                    }
                    break;
                case "playerLevelEquals":
                case "playerXPEquals":
                case "stoneEquals":
                case "woodEquals":
                    // Equals needs the exact value.
                    if (conditionValue != condParams.Value)
                    {
                        result = false;
                    }
                    break;
            }
            return result;
        }
    }
}
