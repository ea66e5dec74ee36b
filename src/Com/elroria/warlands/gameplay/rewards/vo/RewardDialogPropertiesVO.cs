/*
 * Carries what the reward dialog shows: the rewards, the title type, the subtitle text id, and an
 * optional callback run before the dialog closes on Collect.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using com.elroria.warlands.gameplay.rewards.enums;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.rewards.vo
{
    public class RewardDialogPropertiesVO : IScreenPropertiesVO
    {
        public List<RewardXmlNodeVO> Rewards;
        public RewardsType RewardsType;
        public string LocalizeIdForSubtitle;
        public Action CollectClicked;
    }
}
