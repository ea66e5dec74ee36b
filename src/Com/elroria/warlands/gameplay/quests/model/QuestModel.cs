/*
 * Keeps the client's quests keyed by id, the ids reported as finished, and a fixed table of quest
 * categories, and answers the queries the quest UI needs. Updates merge into the already stored
 * QuestVO, so references held elsewhere see new values. Visible-quest queries leave out inactive,
 * finished and hidden quests and quests not shown in the given kingdom. The recommended category
 * is served by picking the highest order priority among the rest.
 */
using System.Collections;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.quests;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.helpers;
using com.elroria.warlands.gameplay.quests.enums;
using com.elroria.warlands.gameplay.quests.vos;
using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;

namespace com.elroria.warlands.gameplay.quests.model {
    public class QuestModel : IEnumerable<QuestVO>, IQuestModelReader {
        /// <summary>
        /// One QuestVO per id; the first instance stored for an id stays, and later updates are
        /// merged into it.
        /// </summary>
        private readonly Dictionary<int, QuestVO> quests;
        /// <summary>
        /// Filled only through AddFinishedQuestId, separately from quest state; finished ids are
        /// left out of the category and recommended queries.
        /// </summary>
        private readonly HashSet<int> finishedQuestsIds;

        private readonly QuestCategoryVO[] categories;

        public QuestModel() {
            finishedQuestsIds = new HashSet<int>();
            quests = new Dictionary<int, QuestVO>();
            // Array order is the order GetCategories returns and the order the update command's
            // category search walks, so the first matching balancing name wins.
            categories = new[] {
                new QuestCategoryVO("recommended", "recommended", 1),
                new QuestCategoryVO("military", "conquer", 6),
                new QuestCategoryVO("construct", "build", 5),
                new QuestCategoryVO("recruit", "train", 4),
                new QuestCategoryVO("special", "special", 1),
                new QuestCategoryVO("research", "research", 1),
                new QuestCategoryVO("honor", "feastsofglory", 1),
                new QuestCategoryVO("friendsInvite", "friendsInvite", 1),
                new QuestCategoryVO(DailyActivityConstants.DailyActivities, DailyActivityConstants.DailyActivities, 1),
                new QuestCategoryVO(DailyActivityConstants.SpecialDailyActivities,
                    DailyActivityConstants.SpecialDailyActivities, 1)
            };
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        public QuestCategoryVO GetCategory(string balancingName) {
            for (int i = 0; i < categories.Length; i++) {
                QuestCategoryVO category = categories[i];

                if (category.BalancingName == balancingName) {
                    return category;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the model's own array, not a copy, so writes to its elements change the table
        /// for every caller.
        /// </summary>
        public QuestCategoryVO[] GetCategories() {
            return categories;
        }

        /// <summary>
        /// Null when the id is unknown.
        /// </summary>
        public QuestVO GetQuest(int id) {
            quests.TryGetValue(id, out var result);

            return result;
        }

        /// <summary>
        /// Strict greater-than keeps the quest met first on equal priority; the result is null when
        /// no quest passes the filters, which here also drop quests with no category.
        /// </summary>
        public QuestVO GetRecommendedQuest(KingdomType kingdomType, int playerLevel) {
            QuestVO recommendedQuest = null;

            foreach (var quest in quests.Values) {
                if (IsQuestHidden(quest.Id) || !quest.IsActive || finishedQuestsIds.Contains(quest.Id)) {
                    continue;
                }

                if (quest.Category == null) {
                    continue;
                }

                if (!quest.IsShownInKingdom(kingdomType)) {
                    continue;
                }

                if (recommendedQuest == null) {
                    recommendedQuest = quest;
                    continue;
                }

                if (quest.GetOrderPriority(playerLevel) > recommendedQuest.GetOrderPriority(playerLevel)) {
                    recommendedQuest = quest;
                }
            }

            return recommendedQuest;
        }

        public bool IsQuestActive(int id) {
            return GetQuest(id)?.IsActive ?? false;
        }

        /// <summary>
        /// Merging keeps existing references valid; a new id is stored as given.
        /// </summary>
        public void UpdateQuest(QuestVO quest) {
            if (quests.ContainsKey(quest.Id)) {
                quests[quest.Id].Update(quest);
            } else {
                quests.Add(quest.Id, quest);
            }
        }

        public void AddFinishedQuestId(int questID) {
            if (!finishedQuestsIds.Contains(questID)) {
                finishedQuestsIds.Add(questID);
            }
        }

        /// <summary>
        /// For the recommended category the loop stops at the first quest passing the filters and
        /// adds GetRecommendedQuest's result instead, so the list holds at most one quest; with no
        /// passing quest it is empty.
        /// </summary>
        public List<QuestVO> GetQuestsInCategory(QuestCategoryVO category, KingdomType kingdomType, int playerLevel) {
            var questVos = new List<QuestVO>();

            foreach (QuestVO vo in quests.Values) {
                if (!IsQuestActive(vo.Id) || IsQuestFinished(vo.Id) || IsQuestHidden(vo.Id)) {
                    continue;
                }

                if (!vo.IsShownInKingdom(kingdomType)) {
                    continue;
                }

                if (category.IsRecommended) {
                    var recommendedQuest = GetRecommendedQuest(kingdomType, playerLevel);
                    if (recommendedQuest != null) {
                        questVos.Add(recommendedQuest);
                    }
                    break;
                } else {
                    if (vo.Category == category) {
                        questVos.Add(vo);
                    }
                }
            }

            return questVos;
        }

        /// <summary>
        /// Matches only by category reference and state; hidden, inactive or finished quests are
        /// included.
        /// </summary>
        public List<QuestVO> GetDailyActivityQuests(QuestCategoryVO category, KingdomType kingdomType,
            DataQuestStateNetwork.DataQuestStateType state) {
            var questVos = new List<QuestVO>();

            foreach (var quest in quests.Values) {
                if (quest.Category == category && quest.State == state) {
                    questVos.Add(quest);
                }
            }

            return questVos;
        }

        /// <summary>
        /// Reads the stored quest's flag directly, so callers pass ids already in the model.
        /// </summary>
        public bool IsQuestHidden(int id) {
            var quest = GetQuest(id);

            return quest.IsHidden;
        }

        public bool IsQuestFinished(int id) {
            return finishedQuestsIds.Contains(id);
        }
        
        /// <summary>
        /// Keys are copied into a list first; each stored quest whose id IdMaskHelper.IsIdInMask
        /// accepts for the mask is returned.
        /// </summary>
        public List<QuestVO> GetQuestsByXmlMaskId(string mask) {
            var result = new List<QuestVO>();

            var questIds = new List<int>(quests.Keys);

            for (int questIndex = 0; questIndex < questIds.Count; ++questIndex)
            {
                if (IdMaskHelper.IsIdInMask(questIds[questIndex], mask))
                {
                    result.Add(quests[questIds[questIndex]]);
                }
            }

            return result;
        }

        /// <summary>
        /// Enumerates the stored quests directly; changing the model during enumeration makes the
        /// dictionary enumerator throw.
        /// </summary>
        public IEnumerator<QuestVO> GetEnumerator() {
            return quests.Values.GetEnumerator();
        }
    }
}
