/*
 * Read-only quest model that can also be enumerated as QuestVO. It finds categories and quests by
 * ID or balancing name and filters quests by category, kingdom and player level. It also picks a
 * recommended quest, answers hidden, active and finished checks by ID, and lists daily activity
 * quests.
 */
using System.Collections.Generic;

using com.elroria.warlands.gameplay.quests.vos;

using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;

using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;



namespace com.elroria.warlands.gameplay.quests.model

{

    public interface IQuestModelReader : IEnumerable<QuestVO>

    {


        QuestCategoryVO[] GetCategories();


        QuestVO GetQuest(int id);


        QuestVO GetRecommendedQuest(KingdomType kingdomType, int playerLevel);


        List<QuestVO> GetQuestsInCategory(QuestCategoryVO category, KingdomType kingdomType, int playerLevel);

        bool IsQuestHidden(int id);

        bool IsQuestActive(int id);

        bool IsQuestFinished(int id);

        QuestCategoryVO GetCategory(string balancingName);

        /// <summary>
        /// Takes a protocol quest state in place of the player level that the other list query
        /// uses.
        /// </summary>
        List<QuestVO> GetDailyActivityQuests(QuestCategoryVO questCategoryVO, KingdomType kingdomType, DataQuestStateNetwork.DataQuestStateType state);

    }

}
