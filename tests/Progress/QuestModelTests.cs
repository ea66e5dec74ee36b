/*
 * Builds quests through a helper that stores each one in a single QuestModel, then checks which
 * quest GetRecommendedQuest picks as player level, kingdom and stored state change. Each quest's
 * balancing holds its category, the kingdoms it is shown in and its level-dependent priority
 * steps. A second test checks that two battle text id parts map to their own quest types.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.quests;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.quests.enums;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.quests.utils;
using com.elroria.warlands.gameplay.quests.vos;
using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;
using Xunit;

namespace Tests.Progress
{
    /// <summary>
    /// The recommended quest: the active, visible, categorized quest shown in the kingdom with the
    /// highest priority step that the player level has reached.
    /// </summary>
    public class QuestModelTests
    {
        /// <summary>
        /// xUnit makes a new test class instance for each test, so each test starts with an empty
        /// model.
        /// </summary>
        private readonly QuestModel model = new QuestModel();

        /// <summary>
        /// priorities is a flat list of (from player level, value) pairs, so it must have even
        /// length. shownIn lists kingdom numbers, and an empty list still counts for the main
        /// kingdom here.
        /// </summary>
        private QuestVO Add(int id, string category, DataQuestStateNetwork.DataQuestStateType state, int[] priorities, params int[] shownIn)
        {
            var balancing = new QuestsItemXmlNodeVO { Category = category, ShownIn = new List<int>(shownIn) };
            for (int i = 0; i < priorities.Length; i += 2)
            {
                balancing.Priorities.Add(new PriorityXmlNodeVO { FromPlayerLevelOn = priorities[i], Value = priorities[i + 1] });
            }
            var quest = new QuestVO(id) { State = state, BalancingVO = balancing, Category = model.GetCategory(category) };
            model.UpdateQuest(quest);
            return quest;
        }

        [Fact]
        public void TheRecommendedQuestFollowsLevelKingdomAndState()
        {
            var started = DataQuestStateNetwork.DataQuestStateType.STARTED;
            var build = Add(1, "build", started, new[] { 0, 5, 8, 1 });
            var train = Add(2, "train", DataQuestStateNetwork.DataQuestStateType.COMPLETED, new[] { 0, 3 });
            Add(3, "conquer", DataQuestStateNetwork.DataQuestStateType.COLLECTED, new[] { 0, 9 });
            var ice = Add(4, "build", started, new[] { 0, 20 }, (int)KingdomType.IceKingdom);
            Add(5, "unknownCategory", started, new[] { 0, 30 });

            // At level 5, build's step from level 0 gives 5, which beats train's 3. The collected
            // quest 3 (priority 9) and quest 5 in the unknown category (priority 30) are passed
            // over.
            Assert.Same(build, model.GetRecommendedQuest(KingdomType.MainKingdom, 5));
            // From level 8 the build quest's later priority step applies.
            Assert.Same(train, model.GetRecommendedQuest(KingdomType.MainKingdom, 10));
            // Quest 4 is shown only in the Ice kingdom, so its priority 20 counts here but not in
            // the main-kingdom checks.
            Assert.Same(ice, model.GetRecommendedQuest(KingdomType.IceKingdom, 10));

            // An update replaces the state of the stored quest, so a collected quest drops out.
            model.UpdateQuest(new QuestVO(2) { State = DataQuestStateNetwork.DataQuestStateType.COLLECTED, BalancingVO = train.BalancingVO, Category = train.Category });
            // With train collected, build's level-8 step value of 1 is the best one left at level
            // 10.
            Assert.Same(build, model.GetRecommendedQuest(KingdomType.MainKingdom, 10));
            Assert.False(model.IsQuestActive(2));
        }

        [Fact]
        public void PvpAndSupportBattleTextIdsGiveTheirOwnQuestTypes()
        {
            Assert.Equal(QuestType.BattlePvp, QuestTypeProvider.GetQuestTypeByTextIdPart("battle_pvp"));
            Assert.Equal(QuestType.SupportBattle, QuestTypeProvider.GetQuestTypeByTextIdPart("dailyTasks_supportBattle"));
        }
    }
}
