using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using com.elroria.warlands.gameplay.rewards.components;
using com.elroria.warlands.gameplay.rewards.factory;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;

namespace com.elroria.warlands.gameplay.quests.view
{
    /// <summary>
    /// The daily activity claim dialog ("ClaimRewardDialog"): the step's rewards and the collect
    /// button. Reward entries are kept and refilled, as the reward dialog does.
    /// </summary>
    public class ClaimRewardDialogView : ADialogScreenView
    {
        [SerializeField]
        private Transform rewardsList;

        [SerializeField]
        private GenericRewardComponent rewardPrefab;

        private List<GenericRewardComponent> currentRewardComponents = new List<GenericRewardComponent>();

        public event GenericEvent CollectClickedEvent;

        public void AddItems(List<RewardXmlNodeVO> rewards, GenericRewardFactory rewardFactory)
        {
            rewardFactory.SetupCachedRewardComponents(rewards, currentRewardComponents, rewardPrefab, rewardsList);
        }

        public void UI_OnCollectClicked()
        {
            CollectClickedEvent.Fire();
        }
    }
}
