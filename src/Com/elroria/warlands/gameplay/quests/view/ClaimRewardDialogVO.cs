using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.quests.view
{
    /// <summary>
    /// What the daily activity claim dialog shows: the rewards of the step to claim.
    /// </summary>
    public class ClaimRewardDialogVO : IScreenPropertiesVO
    {
        public List<RewardXmlNodeVO> Rewards { get; set; }
    }
}
