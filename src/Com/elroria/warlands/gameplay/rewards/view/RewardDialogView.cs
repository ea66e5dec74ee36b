/*
 * Shows a reward dialog: a title chosen by reward type, a localized condition line, and a list of
 * reward tiles filled by GenericRewardFactory. The same tile list persists across SetData calls,
 * so reopening or updating the dialog reuses the tiles already created.
 */
using System.Collections.Generic;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using com.elroria.warlands.gameplay.rewards.components;
using com.elroria.warlands.gameplay.rewards.enums;
using com.elroria.warlands.gameplay.rewards.factory;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;

namespace com.elroria.warlands.gameplay.rewards.view
{
    public class RewardDialogView : ADialogScreenView
    {
        [Header("Head Information")]
        [SerializeField]
        protected UILocalizeText titleText;
        [SerializeField]
        Text condition;
        
        [Header("Rewards")]
        [SerializeField]
        Transform rewardsList;
        [SerializeField]
        protected GenericRewardComponent rewardPrefab;

        /// <summary>
        /// Owned by the view and handed to the factory, which adds, rewrites and hides entries in
        /// it.
        /// </summary>
        List<GenericRewardComponent> currentRewardComponents = new List<GenericRewardComponent>();

        public GenericEvent CollectClickedEvent { get; set; }

        Animator animator;

        protected override void DialogAwake()
        {
            // May be null when the object has no Animator, which OnEnable checks for.
            animator = GetComponent<Animator>();
        }

        protected override void OnEnable()
        {
            if (animator != null)
            {
                // Rebind resets the animator each time the dialog is enabled, so the dialog's
                // animation starts from its default state when shown again.
                animator.Rebind();
            }
        }

        public void SetData(GenericRewardFactory rewardFactory, RewardsType typeOfRewards, string localizeStringID, List<RewardXmlNodeVO> rewards)
        {
            // The enum's numeric value is used as the title's text index.
            titleText.Index = (int)typeOfRewards;
            condition.text = Localize.Text(localizeStringID);

            rewardFactory.SetupCachedRewardComponents(
                rewards,
                currentRewardComponents,
                rewardPrefab,
                rewardsList);
        }

        /// <summary>
        /// Raises CollectClickedEvent, which the mediator subscribes to while the dialog is open.
        /// </summary>
        public void UI_OnCollectClicked()
        {
            CollectClickedEvent.Fire();
        }
    }
}
