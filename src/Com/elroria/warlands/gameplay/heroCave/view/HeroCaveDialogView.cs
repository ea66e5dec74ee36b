/*
 * Drives the hero cave dialog through three layouts that match HeroCaveState: hero selection
 * (Idle), exploration countdown (Busy) and reward collection (Collect). Each Setup method records
 * the displayed state and passes one shared text index to the header and the buttons.
 * SetupHeroSelection and SetupHeroExploring first hide every optional part with DisableAllParts
 * and then show what they need; SetupHeroReturned only adds the reward list. While the displayed
 * state is Busy, Update polls the area's remaining cave time every frame and rewrites the timer
 * text only when the whole-second value changes. Button clicks and timer expiry leave through
 * GenericEvent properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Elroria.Core.Localization;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.heroCave.enums;
using com.elroria.warlands.gameplay.heroCave.view.components;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.rewards.components;
using com.elroria.warlands.gameplay.rewards.factory;
using com.elroria.warlands.gameplay.rewards.vo;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils.attributes;
using Gen.Com.Elroria.Warlands.Base.Protocol.Reward;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.heroCave.view
{
    public class HeroCaveDialogView : ADialogScreenView
    {
        /// <summary>
        /// Indices into the localized lists of the title, the description and the cancel/okay
        /// button; one index picks the matching entry in each. The last two are used only for the
        /// description.
        /// </summary>
        private const int TextIndexHeroSelection = 0;
        private const int TextIndexHeroExploring = 1;
        private const int TextIndexHeroReturned = 2;
        private const int TextIndexHeroReturnedWithLevelUp = 3;
        private const int TextIndexHeroReturnedWithMaxLevel = 4;

        /// <summary>
        /// Indices for chooseHeroTitleText.
        /// </summary>
        private const int TextIndexSelectHero = 0;
        private const int TextIndexNoHereosAtCastle = 1;

        /// <summary>
        /// Indices for timerText: the countdown entry fills a {TIME} key and the plain entry fills
        /// a {0} key.
        /// </summary>
        private const int TextIndexTimeRemaining = 0;
        private const int TextIndexPlainTime = 1;

//#open fields

        [SerializeField]
        [Header("Header")]
        private UILocalizeText titleText;

        [SerializeField]
        private UILocalizeText descriptionText;

        [SerializeField]
        [Header("Hero Selection")]
        private GameObject chooseHeroContainer;
        [SerializeField]
        private UILocalizeText chooseHeroTitleText;
        [SerializeField]
        private Transform heroList;
        /// <summary>
        /// The one reusable hero slot inside heroList; ClearHeroes destroys every other child and
        /// keeps this one.
        /// </summary>
        [SerializeField]
        private HeroCaveHeroItemComponent heroItem;

        [SerializeField]
        [Header("Hero Portrait (in Cave)")]
        private GameObject heroPortraitContainer;
        [SerializeField]
        private Image heroPortraitImage;
        [SerializeField]
        private Text heroLevelText;
        [SerializeField]
        private Text heroNameText;

        [Header("Rewards")]
        [SerializeField]
        private GameObject rewardContainer;
        [SerializeField]
        private Transform rewardList;
        /// <summary>
        /// Template child of rewardList that is handed to the reward factory; it survives list
        /// clearing and is hidden by DisableAllParts.
        /// </summary>
        [SerializeField]
        private GenericRewardComponent rewardItemPrefab;

        [Header("Timer")]
        [SerializeField]
        private GameObject timer;
        [SerializeField]
        private UILocalizeText timerText;

        [Header("Buttons")]
        [SerializeField]
        private Button btnCancelOkay;
        [SerializeField]
        private UILocalizeText btnCancelOkayText;
        [SerializeField]
        private Button btnSendToCave;

        [Header("Progress Bar")]
        [SerializeField]
        private UILocalizeText caveLevelText;
        [SerializeField]
        private Slider slider;
        [SerializeField]
        private UILocalizeText sliderText;

//#end fields

        [SerializeField]
        private com.elroria.warlands.callOuts.TextIdCallOutComponent progressBarCallout;

        private KingdomType kingdomType;
        /// <summary>
        /// Layout last set up; Update runs the countdown only while this is Busy.
        /// </summary>
        private HeroCaveState displayedState;
        /// <summary>
        /// Area whose remaining cave time drives the countdown; only SetupHeroExploring assigns it,
        /// so UpdateTimer depends on that call.
        /// </summary>
        private AreaEntity currentArea;
        /// <summary>
        /// Last whole-second value written to the timer. SetupHeroExploring resets it to -1, which
        /// no non-negative reading equals, so the first UpdateTimer writes the text.
        /// </summary>
        private int displayedTimeInSeconds;

        public int SelectedHeroId
        {
            get;
            set;
        }

        public GenericEvent CancelOkayClickedEvent
        {
            get;
            set;
        }

        public GenericEvent SendToCaveClickedEvent
        {
            get;
            set;
        }

        public GenericEvent TimerExpiredEvent
        {
            get;
            set;
        }

        public GenericEvent SelectHeroClickedEvent
        {
            get;
            set;
        }

        protected void Update()
        {
            if (displayedState == HeroCaveState.Busy)
            {
                UpdateTimer();
            }
        }

//#open methods
        public void SetupHeroSelection(int explorationTimeInSeconds)
        {
            // The timer shows the fixed exploration length here, not a countdown.
            displayedState = HeroCaveState.Idle;
            int textIndex = TextIndexHeroSelection;

            SetHeaderTexts(textIndex);

            DisableAllParts();
            SetupButtons(textIndex);

            chooseHeroContainer.SetActive(true);
            chooseHeroTitleText.Index = TextIndexSelectHero;

            timerText.Index = TextIndexPlainTime;
            timerText.Hashtable = new Hashtable { { "{0}", Localize.Duration(explorationTimeInSeconds, LocalizeDurationOptions.Short) } };
            timer.SetActive(true);
        }

        /// <summary>
        /// Unity's Destroy takes effect at the end of the frame, so the children can still be
        /// walked while the loop destroys them.
        /// </summary>
        public void ClearHeroes()
        {
            foreach (Transform heroListItem in heroList)
            {
                if (heroListItem != heroItem.transform)
                {
                    Destroy(heroListItem.gameObject);
                }
            }
        }

        public void UpdateAssignedUnits(int heroEntityId, int assignedUnits)
        {
            heroItem.SetAssignedUnits(assignedUnits);
        }

        public void SetupHeroExploring(AreaEntity area)
        {
            displayedState = HeroCaveState.Busy;
            int textIndex = TextIndexHeroExploring;

            SetHeaderTexts(textIndex);

            DisableAllParts();
            SetupButtons(textIndex);

            // Must precede UpdateTimer below, which reads the remaining time from this area.
            currentArea = area;
            
            timerText.Index = TextIndexTimeRemaining;
            displayedTimeInSeconds = -1;
            UpdateTimer();
            timer.SetActive(true);
        }

        /// <summary>
        /// Does not call DisableAllParts, so the parts an earlier layout left active stay visible
        /// next to the rewards.
        /// </summary>
        public void SetupHeroReturned(GenericRewardFactory genericRewardFactory, List<DataIRewardViewNetwork> rewards)
        {
            displayedState = HeroCaveState.Collect;
            int textIndex = TextIndexHeroReturned;

            SetHeaderTexts(textIndex);
            SetupButtons(textIndex);

            // Removes earlier rewards but keeps the template child, because it is passed to the
            // factory below.
            foreach (Transform rewardListItem in rewardList)
            {
                if (rewardListItem != rewardItemPrefab.transform)
                {
                    Destroy(rewardListItem.gameObject);
                }
            }

            foreach (var reward in rewards)
            {
                // Each network reward becomes a RewardVO built from its type id, its amount and
                // the string "player", and is set up under rewardList from the template.
                genericRewardFactory.SetupReward<GenericRewardComponent, RewardVO>(new RewardVO(reward.TypeId, reward.Amount, "player"), rewardList, rewardItemPrefab, true);
            }

            rewardContainer.SetActive(true);
        }

        /// <summary>
        /// Changes only the selection title, so call it after SetupHeroSelection, which resets the
        /// title to TextIndexSelectHero.
        /// </summary>
        public void DisplayNoHeroesInCastle()
        {
            chooseHeroTitleText.Index = TextIndexNoHereosAtCastle;
        }

        /// <summary>
        /// If either argument is null, the portrait container keeps its current visibility, which
        /// is hidden after DisableAllParts.
        /// </summary>
        public void SetupHeroPortrait(HeroInfoVO heroVO, Sprite portrait)
        {
            if (heroVO == null || portrait == null)
            {
                return;
            }

            heroPortraitImage.sprite = portrait;
            heroLevelText.text = Localize.Number(heroVO.Level);
            heroNameText.text = heroVO.Name;

            heroPortraitContainer.SetActive(true);
        }

        public KingdomType KingdomType
        {
            set
            {
                kingdomType = value;
                dialogNavigatorComponent.UpdateKingdomIcon(value);
            }

            get
            {
                return kingdomType;
            }
        }

        public bool ShowKingdomButton
        {
            set
            {
                dialogNavigatorComponent.ShowKingdomButton = value;
            }
        }

        public HeroCaveState HeroCaveState
        {
            get;
            set;
        }

        public int CaveLevel
        {
            set
            {
                caveLevelText.Hashtable = new Hashtable { { "{LEVEL}", value } };
            }
        }

        /// <summary>
        /// Read by SetHeaderTexts, so it must be set before the Setup call that should show the
        /// level message.
        /// </summary>
        public ReturnMessageType ReturnMessageType
        {
            get;
            set;
        }

        /// <summary>
        /// Leaves the header texts, timer and progress bar as they are.
        /// </summary>
        public void DisableAllParts()
        {
            chooseHeroContainer.SetActive(false);
            heroPortraitContainer.SetActive(false);
            rewardContainer.SetActive(false);
            btnCancelOkay.gameObject.SetActive(false);
            btnSendToCave.gameObject.SetActive(false);

            heroItem.gameObject.SetActive(false);
            rewardItemPrefab.gameObject.SetActive(false);
        }

        /// <summary>
        /// The title always follows index. LevelUp is used up here and reset to Default, so it
        /// shows once. MaxLevel stays set and keeps description 4 and callout entry 1 on every
        /// later layout. Example: LevelUp with SetupHeroReturned gives title 2 and description 3;
        /// the next SetupHeroSelection gives title 0 and description 0.
        /// </summary>
        private void SetHeaderTexts(int index)
        {
            titleText.Index = index;

            if (ReturnMessageType == ReturnMessageType.MaxLevel)
            {
                descriptionText.Index = TextIndexHeroReturnedWithMaxLevel;

                progressBarCallout.Index = 1;
            }
            else if (ReturnMessageType == ReturnMessageType.LevelUp)
            {
                descriptionText.Index = TextIndexHeroReturnedWithLevelUp;
                ReturnMessageType = ReturnMessageType.Default;

                progressBarCallout.Index = 0;
            }
            else
            {
                progressBarCallout.Index = 0;
                descriptionText.Index = index;
            }
            titleText.gameObject.SetActive(true);
            descriptionText.gameObject.SetActive(true);
        }

        private void SetupButtons(int index)
        {
            // The cancel/okay button is shown in every layout, and its label follows the layout
            // index.
            btnCancelOkayText.Index = index;
            btnCancelOkay.gameObject.SetActive(true);

            // "Send to cave" is only enabled in the hero selection context
            btnSendToCave.gameObject.SetActive(index == TextIndexHeroSelection);
            // But it still requires a hero selection
            btnSendToCave.interactable = false;
        }

        /// <summary>
        /// Example: a reading of 65.7 writes 65, later frames at 65.2 skip the rewrite, and 64.9
        /// writes 64. If the time is fractional, the cast truncates toward zero, so readings above
        /// -1 count as 0 and the expiry branch runs only from -1 down. There it fires
        /// TimerExpiredEvent and shows 0.
        /// </summary>
        private void UpdateTimer()
        {
            int explorationTimeInSeconds = (int)currentArea.CaveCollectionRemainingTime;

            if (displayedTimeInSeconds != explorationTimeInSeconds)
            {
                if (explorationTimeInSeconds < 0)
                {
                    TimerExpiredEvent.Fire();
                    explorationTimeInSeconds = 0;
                }

                timerText.Hashtable = new Hashtable { { "{TIME}", Localize.Duration(explorationTimeInSeconds, LocalizeDurationOptions.Short)} };
                displayedTimeInSeconds = explorationTimeInSeconds;
            }
        }

        public void UI_CancelOkayClicked()
        {
            CancelOkayClickedEvent.Fire();
        }

        public void UI_SendToCaveClickedEvent()
        {
            SendToCaveClickedEvent.Fire();
        }

        /// <summary>
        /// A null hero leaves the slot as it was and keeps sending disabled; a hero fills the slot
        /// and shows both the slot and its list.
        /// </summary>
        public void SetSelectedHero(HeroInfoVO heroInfoVO, Sprite portrait, int assignedUnits)
        {
            if (heroInfoVO != null)
            {
                heroItem.SetHeroData(portrait, heroInfoVO.Level, heroInfoVO.Name);
                heroItem.SetAssignedUnits(assignedUnits);
                heroList.gameObject.SetActive(true);
                heroItem.gameObject.SetActive(true);
            }

            // Player has to check if he really wants to send the hero on an exploration
            btnSendToCave.interactable = !(heroInfoVO == null);
        }

        public void UI_SelectHeroClicked()
        {
            SelectHeroClickedEvent.Fire();
        }

        /// <summary>
        /// maxValue is set before value because a Unity Slider clamps value to its current range.
        /// Raising the max from 10 to 20 with a value of 15 would otherwise clamp the value to 10.
        /// </summary>
        public void SetProgressBar(int currentValue, int maxValue)
        {
            slider.maxValue = maxValue;
            slider.value = currentValue;
            sliderText.Hashtable = new Hashtable { { "{AMOUNT1}", currentValue }, { "{AMOUNT2}", maxValue } };
        }
//#end methods
    }
}
