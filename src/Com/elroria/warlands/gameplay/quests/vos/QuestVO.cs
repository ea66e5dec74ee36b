using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.quests;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.quests.enums;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;

namespace com.elroria.warlands.gameplay.quests.vos
{
    /// <summary>
    /// One quest of the player: its state and progress from the game server, its definition from
    /// the balancing data, and the level, category and type that the client works out from that
    /// definition. The quest dialogs open on it.
    /// </summary>
    public class QuestVO : IScreenPropertiesVO
    {
        private const string FriendInviteCategory = "friendsInvite";
        private const string TextIdPrefix = "quest_";
        private const string DescriptionSuffix = "_desc";

        public QuestVO(int id)
        {
            Id = id;
        }

        public int Id { get; private set; }

        public DataQuestStateNetwork.DataQuestStateType State { get; set; }

        public int CurrentAmount { get; set; }

        public QuestsItemXmlNodeVO BalancingVO { get; set; }

        public int Level { get; set; }

        public QuestCategoryVO Category { get; set; }

        public QuestType QuestType { get; set; }

        /// <summary>
        /// A quest stays active until its rewards are collected.
        /// </summary>
        public bool IsActive
        {
            get { return State != DataQuestStateNetwork.DataQuestStateType.COLLECTED; }
        }

        public string BalancingCategory
        {
            get { return BalancingVO != null ? BalancingVO.Category : null; }
        }

        public List<int> TargetIds
        {
            get { return BalancingVO != null ? BalancingVO.TargetIDs : null; }
        }

        public int TargetAmount
        {
            get { return BalancingVO != null ? BalancingVO.Amount : 0; }
        }

        public string TaskType
        {
            get { return BalancingVO != null ? BalancingVO.TaskType : null; }
        }

        public string TextIdPart
        {
            get { return BalancingVO != null ? BalancingVO.TextIdPart : null; }
        }

        public string DescriptionTextId
        {
            get { return TextIdPrefix + TextIdPart + DescriptionSuffix; }
        }

        public bool IsClientControlled
        {
            get { return BalancingVO != null && BalancingVO.IsClientControlled; }
        }

        public bool IsHidden
        {
            get { return BalancingVO != null && BalancingVO.IsHidden; }
        }

        public bool IsFriendInvite
        {
            get { return BalancingCategory == FriendInviteCategory; }
        }

        /// <summary>
        /// A quest without a "shownIn" list is shown in every kingdom.
        /// </summary>
        public bool IsShownInKingdom(KingdomType kingdomType)
        {
            if (BalancingVO == null || BalancingVO.ShownIn == null || BalancingVO.ShownIn.Count == 0)
            {
                return true;
            }

            return BalancingVO.ShownIn.Contains((int)kingdomType);
        }

        /// <summary>
        /// The value of the priority step with the highest starting level that the player has
        /// reached; 0 when no step applies.
        /// </summary>
        public int GetOrderPriority(int playerLevel)
        {
            int priority = 0;
            int stepLevel = int.MinValue;

            if (BalancingVO == null)
            {
                return priority;
            }

            foreach (PriorityXmlNodeVO step in BalancingVO.Priorities)
            {
                if (step.FromPlayerLevelOn <= playerLevel && step.FromPlayerLevelOn >= stepLevel)
                {
                    stepLevel = step.FromPlayerLevelOn;
                    priority = step.Value;
                }
            }

            return priority;
        }

        /// <summary>
        /// Takes over the server state and the derived values of a newer copy of this quest.
        /// </summary>
        public void Update(QuestVO quest)
        {
            State = quest.State;
            CurrentAmount = quest.CurrentAmount;
            BalancingVO = quest.BalancingVO;
            Level = quest.Level;
            Category = quest.Category;
            QuestType = quest.QuestType;
        }
    }
}
