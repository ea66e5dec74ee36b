using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.reputation.enums;

namespace com.elroria.warlands.gameplay.reputation.vos
{
    /// <summary>
    /// One honor or fear level: its balancing item id, level number and the reputation it needs,
    /// and the unit that reaching it unlocks (null when none).
    /// </summary>
    public class ReputationLevelItemVO
    {
        public ReputationLevelItemVO(ReputationLevelItemsXmlNodeVO xmlNodeVO)
        {
            ItemId = xmlNodeVO.Id;
            Level = xmlNodeVO.Level;
            RequiredReputation = xmlNodeVO.RequiredReputation;
        }

        public int ItemId { get; private set; }

        public int Level { get; private set; }

        public int RequiredReputation { get; private set; }

        public ReputationType ReputationType { get; set; }

        public UnlockedRewardItemVO UnlockedRewardItemVO { get; set; }
    }
}
