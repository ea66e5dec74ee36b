using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.quests;
using com.elroria.warlands.gameplay.quests.vos;

namespace com.elroria.warlands.gameplay.quests.view.factories
{
    /// <summary>
    /// Gives a quest the balancing node that holds its rewards and texts before a reward dialog
    /// shows it; a quest that already has its node keeps it.
    /// </summary>
    public class QuestRewardDataFactory
    {
        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        public void SetupQuestRewards(QuestVO quest)
        {
            if (quest.BalancingVO == null)
            {
                quest.BalancingVO = BalancingXmlModel.GetItemVO<QuestsItemXmlNodeVO>(quest.Id);
            }
        }
    }
}
