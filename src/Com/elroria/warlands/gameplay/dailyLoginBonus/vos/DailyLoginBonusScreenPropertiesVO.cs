/*
 * Carries the day number and reward set ID that a daily login bonus screen opens with. Both are
 * set once in the constructor, and ToString prints them on one line.
 */
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyLoginBonus;
using com.elroria.warlands.uiSystem;
using UnityEngine;

namespace com.elroria.warlands.gameplay.dailyLoginBonus.vos
{
    public class DailyLoginBonusScreenPropertiesVO : IScreenPropertiesVO
    {
        public DailyLoginBonusScreenPropertiesVO(int day, int rewardSetXmlID)
        {
            Day = day;
            RewardSetXmlID = rewardSetXmlID;
        }

        public int Day { get; private set; }

        public int RewardSetXmlID { get; private set; }

        public override string ToString () {
            return "rewardset: " + RewardSetXmlID + ", day: " + Day;
        }
    }
}
