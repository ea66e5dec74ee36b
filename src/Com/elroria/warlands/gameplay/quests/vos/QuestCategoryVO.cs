namespace com.elroria.warlands.gameplay.quests.vos
{
    /// <summary>
    /// A tab of the quest list: its name, the balancing category its quests carry, and its weight
    /// when quests are ordered. The "recommended" category holds no quests of its own; it shows
    /// the one recommended quest.
    /// </summary>
    public class QuestCategoryVO
    {
        private const string RecommendedName = "recommended";

        public QuestCategoryVO(string name, string balancingName, int priority)
        {
            Name = name;
            BalancingName = balancingName;
            Priority = priority;
        }

        public string Name { get; private set; }
        public string BalancingName { get; private set; }
        public int Priority { get; private set; }

        public bool IsRecommended
        {
            get { return Name == RecommendedName; }
        }
    }
}
