/*
 * Maps quest task types and text-id parts to QuestType values. The text-id rules run top to bottom
 * and the first match wins. They mix prefix, suffix, substring and exact tests, so their order
 * decides overlapping ids, and anything unmatched gives QuestType.None.
 */
using com.elroria.warlands.gameplay.quests.enums;

namespace com.elroria.warlands.gameplay.quests.utils {
    public static class QuestTypeProvider {
        /// <summary>
        /// Exact matches only; any other task type, including null, falls to default and gives
        /// None.
        /// </summary>
        public static QuestType GetQuestType(string taskType) {
            switch (taskType) {
                case "beInAlliance":
                    return QuestType.JoinAlliance;

                case "haveBuildings":
                    return QuestType.HaveBuildings;

                case "saveAccount":
                    return QuestType.SaveAccount;
                default:
                    return QuestType.None;
            }
        }

        /// <summary>
        /// The quest update command calls this only with a non-empty value.
        /// </summary>
        public static QuestType GetQuestTypeByTextIdPart(string textIdPart) {
            // Prefix tests match any id beginning with the given text, not just that text alone.
            if (textIdPart.StartsWith("battle_pve")) {
                return QuestType.BattlePve;
            }

            if (textIdPart.StartsWith("battle_pvp")) {
                return QuestType.BattlePvp;
            }

            // Exact equality is used for single ids, so a suffixed variant such as join_alliance_2
            // does not match here.
            if (textIdPart == "join_alliance") {
                return QuestType.JoinAlliance;
            }

            if (textIdPart == "reach_honor") {
                return QuestType.HaveHonorLevel;
            }

            if (textIdPart == "reach_fear") {
                return QuestType.HaveFearLevel;
            }

            if (textIdPart == "buy_hc") {
                return QuestType.BuyHc;
            }

            // Checked before the recruit, produce and upgrade rules: recruit_upgrade ends with
            // _upgrade and so gives HaveBuildings, not RecruitUnits.
            if (textIdPart.StartsWith("build_") || textIdPart.EndsWith("_upgrade")) {
                return QuestType.HaveBuildings;
            }

            if (textIdPart.StartsWith("recruit_")) {
                return QuestType.RecruitUnits;
            }

            if (textIdPart.StartsWith("produce_tool")) {
                return QuestType.ProduceTools;
            }
            
            if (textIdPart.StartsWith("upgrade_soldier")) {
                return QuestType.UpgradeUnits;
            }
            
            if (textIdPart.StartsWith("upgrade_tool")) {
                return QuestType.UpgradeTools;
            }

            if (textIdPart == "reach_happiness") {
                return QuestType.ReachHappiness;
            }

            if (textIdPart == "resourceClicker_stone") {
                return QuestType.GatherStone;
            }

            if (textIdPart == "resourceClicker_wood") {
                return QuestType.GatherWood;
            }

            if (textIdPart == "collect_taxes") {
                return QuestType.CollectTaxes;
            }

            if (textIdPart == "playerName_chooseName") {
                return QuestType.ChooseName;
            }

            // A substring test: any id containing saveAccount that no earlier rule matched gives
            // SaveAccount.
            if (textIdPart.Contains("saveAccount")) {
                return QuestType.SaveAccount;
            }

            if (textIdPart == "explore_treasureCave") {
                return QuestType.ExploreHeroCave;
            }

            if (textIdPart == "unlock_iceKingdom" || textIdPart == "unlock_swampKingdom") {
                return QuestType.UnlockKingdom;
            }

            // The dailyTasks_ ids are exact matches; several share a type with other ids, e.g.
            // dailyTasks_collectCoins and collect_taxes both give CollectTaxes.
            if (textIdPart == "dailyTasks_allianceChat") {
                return QuestType.UseChat;
            }

            if (textIdPart == "dailyTasks_recruitUnits") {
                return QuestType.StartRecruit;
            }

            if (textIdPart == "dailyTasks_produceUnitBoosters") {
                return QuestType.StartProduction;
            }

            if (textIdPart == "dailyTasks_collectCoins") {
                return QuestType.CollectTaxes;
            }

            if (textIdPart == "dailyTasks_collectFear") {
                return QuestType.GetFear;
            }

            if (textIdPart == "dailyTasks_supportBattle") {
                return QuestType.SupportBattle;
            }

            if (textIdPart == "dailyTasks_healUnits") {
                return QuestType.StartHeal;
            }

            if (textIdPart == "dailyTasks_collectWood") {
                return QuestType.GatherWood;
            }

            if (textIdPart == "dailyTasks_collectStone") {
                return QuestType.GatherStone;
            }

            if (textIdPart == "dailyTasks_exploreTreasureCave") {
                return QuestType.EnterCave;
            }

            if (textIdPart == "dailyTasks_defeatEnemyFaction") {
                return QuestType.PvpFaction;
            }

            if (textIdPart == "dailyTasks_heroXp") {
                return QuestType.GetHeroXp;
            }

            if (textIdPart == "dailyTasks_collectHonor") {
                return QuestType.GetHonor;
            }

            if (textIdPart == "dailyTasks_defeatMarauders") {
                return QuestType.KillNpcMain;
            }

            if (textIdPart == "dailyTasks_collectChivalryMedals") {
                return QuestType.GetPointsEventTokens;
            }

            // Reached by any id no rule matches, including one differing only in letter case,
            // since every test is case-sensitive.
            return QuestType.None;
        }
    }
}
