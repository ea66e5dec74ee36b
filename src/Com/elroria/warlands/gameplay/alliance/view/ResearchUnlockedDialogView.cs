/*
 * Draws one alliance research in a dialog. Init picks one of four layouts: locked, running,
 * default with costs, or discovered. It picks the layout from the research's unlocked flag,
 * whether it is the running research, and whether the mediator supplied a cost list. The
 * description text is set afterwards in every case. The research and skip buttons fire events
 * carrying the next level's Id, which the mediator handles. Once ShowRunningProcessState stores a
 * running research, Update refreshes the progress bar, remaining time and gem price every frame.
 * The mediator must set SkipHcCostBuildings, FreeskipBuildingTime, ResearchSpeedBonus and
 * resourceSkipGemsCost before Init, because the default state reads them there.
 */
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.callOuts;
using com.elroria.warlands.gameplay.alliance.view.components;
using com.elroria.warlands.gameplay.research;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.costs;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils.helpers;
using Elroria.Core.Localization;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.alliance.view
{
    public class ResearchUnlockedDialogView : com.elroria.warlands.uiSystem.ADialogScreenView
    {
        /// <summary>
        /// The Text which shows the remaining or total duration of the research
        /// </summary>
        [SerializeField]
        private Text researchTimerText;
        /// <summary>
        /// The Text which shows the instantSkipCost
        /// </summary>
        [SerializeField]
        private com.elroria.warlands.uiWidgets.UILocalizeText instantGemsAmountText;
        /// <summary>
        /// The Techupgrade item component
        /// </summary>
        [SerializeField]
        private TechUpgradeItemComponent techUpgradeItemComponent;
        /// <summary>
        /// the gameobject of the progressbar
        /// </summary>
        [SerializeField]
        private GameObject progressBar;
        /// <summary>
        /// The slider of the progressbar
        /// </summary>
        [SerializeField]
        private Slider progressBarSlider;
        /// <summary>
        /// The progressbar text
        /// </summary>
        [SerializeField]
        private Text progressBarText;
        /// <summary>
        /// The LevelProgressComponent
        /// </summary>
        [SerializeField]
        private LevelProgressComponent levelProgressComponent;
        /// <summary>
        /// gameobject including all requirements for the research
        /// </summary>
        [SerializeField]
        private GameObject resourcesList;
        /// <summary>
        /// the GameObject of the itemnTemplate
        /// </summary>
        [SerializeField]
        private GameObject itemResourceTemplate;
        /// <summary>
        /// The research button Left
        /// </summary>
        [SerializeField]
        private Button buttonLeft;
        /// <summary>
        /// The button for starting research/upgrading level immediately
        /// </summary>
        [SerializeField]
        private Button buttonRight;
        /// <summary>
        /// gameobject shown when the tech is discovered
        /// </summary>
        [SerializeField]
        private GameObject techDiscoveredGO;
        /// <summary>
        /// gameObject itemList
        /// </summary>
        [SerializeField]
        private GameObject itemList;
        /// <summary>
        /// Hidden only in the discovered state. Awake turns it back on.
        /// </summary>
        [SerializeField]
        private GameObject footer;
        /// <summary>
        /// descriptionText Text
        /// </summary>
        [SerializeField]
        private UILocalizeText descriptionText;
        /// <summary>
        /// ResearchRequirementListComponent with all requirements
        /// </summary>
        [SerializeField]
        private ResearchRequirementListComponent researchRequirementListComponent;
        /// <summary>
        /// The banner text
        /// </summary>
        [SerializeField]
        private UILocalizeText bannerText;
        /// <summary>
        /// Banner key used in the default state, and set again when a cost is shown red.
        /// </summary>
        [SerializeField]
        private string resourcesRequiredTextId = "alliance_allianceResearch_resourcesRequired_desc";
        /// <summary>
        /// Banner key used in the locked state.
        /// </summary>
        [SerializeField]
        private string researchesRequiredTextId = "alliance_allianceResearch_skillsRequired_desc";
        /// <summary>
        /// Banner key for the running state, filled with the {LEVEL} placeholder.
        /// </summary>
        [SerializeField]
        private string buildingUniversityResearchinprogressDesc = "building_university_researchInProgress_desc";

        /// <summary>
        /// Assigned only in ShowRunningProcessState. While it is non-null, Update recomputes the
        /// progress and skip cost each frame.
        /// </summary>
        private RunningResearchVO runningResearchVO;
        /// <summary>
        /// Stored by Init. The mediator compares it with updated researches to decide whether to
        /// close.
        /// </summary>
        private Assets.Source.com.elroria.warlands.gameplay.research.ResearchVO shownResearchVO;

        /// <summary>
        /// Gem price of the missing resources. It is added to the time-based skip cost in both the
        /// default and the running state.
        /// </summary>
        private int resourceSkipGemsCost;

        /// <summary>
        /// Carries the next level's Id when the research button is clicked.
        /// </summary>
        public event GenericEvent<int> ResearchTechEvent;
        /// <summary>
        /// Carries the next level's Id when the skip button is clicked.
        /// </summary>
        public event GenericEvent<int> SkipResearchTechEvent;
        public event GenericEvent<Assets.Source.com.elroria.warlands.gameplay.research.ResearchVO> ResearchInfoClickedEvent;
        /// <summary>
        /// Second argument of the skip-cost formula, set by the mediator.
        /// </summary>
        public double SkipHcCostBuildings { get; set; }
        /// <summary>
        /// Third argument of the skip-cost formula, set by the mediator.
        /// </summary>
        public double FreeskipBuildingTime { get; set; }
        public void SetTitle(int researchId)
        {
            // The numeric research id itself is the localization key. For example, an id of 42
            // looks up the key "42".
            Title = Localize.Text(researchId.ToString());
        }

        public Assets.Source.com.elroria.warlands.gameplay.research.ResearchVO ShownResearchVO {
            get { return this.shownResearchVO; }
        }

        /// <summary>
        /// Every displayed and priced duration is divided by this value. A value of 1 leaves
        /// durations as they are.
        /// </summary>
        public double ResearchSpeedBonus { get; set; }

        protected override void Awake()
        {
            // Resets the layout to a baseline. The template and progress bar are hidden, the lists
            // and footer are shown, and the slider is full at 1 of 1.
            base.Awake();
            itemResourceTemplate.SetActive(false);
            techDiscoveredGO.SetActive(false);
            progressBar.SetActive(false);
            itemList.SetActive(true);
            footer.SetActive(true);
            UpdateButtonInteraction();
            this.progressBarSlider.maxValue = 1;
            this.progressBarSlider.value = 1;

        }
        /// <summary>
        /// Kind of a faked disable button
        /// </summary>
        private void UpdateButtonInteraction()
        {
            buttonLeft.interactable = true;
            buttonRight.interactable = true;
            var researchButtonCallouts = buttonLeft.GetComponent<TextIdCallOutComponent>();
            researchButtonCallouts.Interactable = false;
        }

        public void Init(Assets.Source.com.elroria.warlands.gameplay.research.ResearchVO researchVO, RunningResearchVO runningResearchVO, List<CostEntryVO> costs, int resourceSkipGemsCost, ResearchModel model)
        {
            // The title is keyed by the active level's research id.
            SetTitle(researchVO.GetActiveLevel().ResearchID);
            this.resourceSkipGemsCost = resourceSkipGemsCost;

            this.shownResearchVO = researchVO;


            this.buttonLeft.gameObject.SetActive(true);
            this.buttonRight.gameObject.SetActive(true);

            SetupHeadIcon(researchVO);

            // Becomes the {AMOUNT} of the description. A value of 0 leaves the placeholder
            // unreplaced.
            int requiredAllianceHonor = researchVO.GetActiveLevel().RequiredAllianceHonor;

            // The locked check comes first, so a locked research never shows costs or progress
            // even if costs were supplied.
            if (!shownResearchVO.Unlocked)
            {
                ShowLockedResearchState(researchVO, model,costs);
            }
            else if (runningResearchVO != null && researchVO == runningResearchVO.Research)
            {
                ShowRunningProcessState(runningResearchVO);
            }
            else if (costs != null)
            {
                ShowDefaultState(researchVO, costs);
            }
            else
            {
                // Reached for an unlocked, not running research with no costs, such as one at max
                // level. Lists and footer are hidden, and only the active level's first buff is
                // shown.
                techDiscoveredGO.SetActive(true);
                itemList.SetActive(false);
                footer.SetActive(false);
                this.levelProgressComponent.gameObject.SetActive(true);
                techUpgradeItemComponent.ResearchVO = researchVO;

                var buffValue = researchVO.GetActiveLevel().Buffs[0];
                levelProgressComponent.ShowDiscoveredState(buffValue);
            }
                SetDescriptionText(researchVO.ResearchXmlVO, requiredAllianceHonor);
        }

        /// <summary>
        /// Hides both buttons and the resource list and shows the research requirements instead.
        /// The progress row shows 0 on the left and the active level's first buff on the right.
        /// </summary>
        private void ShowLockedResearchState(Assets.Source.com.elroria.warlands.gameplay.research.ResearchVO researchVO, ResearchModel model, List<CostEntryVO> costs)
        {
            this.bannerText.SetKey(researchesRequiredTextId);
            resourcesList.SetActive(false);
            this.hideAllButtons();
            levelProgressComponent.ShowDefaultState(null, researchVO.GetActiveLevel().Buffs[0]);
            this.researchRequirementListComponent.gameObject.SetActive(true);
            researchRequirementListComponent.UpdateRequirements(researchVO, model);
        }

        private void SetupHeadIcon(Assets.Source.com.elroria.warlands.gameplay.research.ResearchVO researchVO)
        {
            techUpgradeItemComponent.ResearchVO = researchVO;
            // Every level is expected to have at least one buff, since Buffs[0] is read without a
            // check.
            var buffValue = researchVO.GetActiveLevel().Buffs[0];

            techUpgradeItemComponent.SetIcon(buffValue.PropertyID);
            techUpgradeItemComponent.SetLocked(!researchVO.Unlocked);
            // Shows the current level out of the maximum on the head icon.
            techUpgradeItemComponent.SetLevel(researchVO.GetResearchLevel(), researchVO.GetMaxLevel());
        }

        private void SetDescriptionText(com.elroria.warlands.gameplay.balancing.vos.itemsXml.research.ResearchXmlNodeVo research, float amount = 0)
        {
            // The description key is the research node's Id followed by "_mobile".
            var descText = research.Id + "_mobile";
            descriptionText.SetKey(descText);

            // set the description text amount
            if (amount != 0)
            {
                descriptionText.Hashtable = new System.Collections.Hashtable()
                {
                    {"{AMOUNT}", Localize.Number(amount, 0, LocalizeRoundOption.Round) }
                };
            }
        }

        private void ShowDefaultState(Assets.Source.com.elroria.warlands.gameplay.research.ResearchVO researchVO, List<CostEntryVO> costs)
        {
            this.bannerText.SetKey(resourcesRequiredTextId);
            this.ShowButtonDefaultState(researchVO, costs);
            this.levelProgressComponent.gameObject.SetActive(true);
            // A level-zero research has no active buff to show, so the left value becomes 0.
            if (!researchVO.IsZeroLevel())
            {
                levelProgressComponent.ShowDefaultState(researchVO.GetActiveLevel().Buffs[0], researchVO.GetNextLevel().Buffs[0]);
            }
            else
            {
                levelProgressComponent.ShowDefaultState(null, researchVO.GetNextLevel().Buffs[0]);
            }
            // Adds one requirement row per cost entry.
            CreateRequirements(costs);
        }

        private void ShowButtonDefaultState(Assets.Source.com.elroria.warlands.gameplay.research.ResearchVO researchVO,  List<CostEntryVO> costs)
        {
            // Example: a next level lasting 3600 s with a bonus of 2 is shown as 1800 s.
            researchTimerText.text = Localize.Duration(researchVO.GetNextLevel().ResearchDuration / ResearchSpeedBonus, LocalizeDurationOptions.Short);
            // The skip cost is computed from the same bonus-divided duration as the timer text above.
            var skipCost = com.elroria.warlands.shared.formulas.XmlFormulaImpl.buildingsHcSkipCost(researchVO.GetNextLevel().ResearchDuration / ResearchSpeedBonus, SkipHcCostBuildings, FreeskipBuildingTime);
            // The final price covers both the time skip and the resources that are still missing.
            skipCost += resourceSkipGemsCost;
            instantGemsAmountText.Hashtable = new System.Collections.Hashtable()
            {
                {"{AMOUNT}", TextDisplayFormatter.FormatTextPlain((float) skipCost)}
            };
        }

        private void hideAllButtons()
        {
            this.buttonLeft.gameObject.SetActive(false);
            this.buttonRight.gameObject.SetActive(false);
        }

        private void CreateRequirements(List<CostEntryVO> costs)
        {
            bool healthyStateForBanner = true;

            // Each entry gets its own copy of the hidden template, activated and placed under
            // resourcesList.
            for (int i = 0; i < costs.Count; i++)
            {
                CostEntryVO vO = costs[i];

                // check if there are any unaffordable resource requirements, this means the last resources should be red
                if (healthyStateForBanner && vO.TintRed)
                {
                    healthyStateForBanner = false;
                }

                GameObject resourceRequirement = GameObject.Instantiate(itemResourceTemplate);
                ResourceRequirementComponent component = resourceRequirement.GetComponent<ResourceRequirementComponent>();
                component.SetData(vO);
                resourceRequirement.SetActive(true);
                // Passing false keeps the copy's local layout values instead of preserving its
                // world position.
                resourceRequirement.transform.SetParent(resourcesList.transform, false);
            }

            // if there was a resource that needs to highlighted as red, we adapt the bannertext
            if (!healthyStateForBanner)
            {
                this.bannerText.SetKey(resourcesRequiredTextId);
            }
        }

        private void ShowRunningProcessState(RunningResearchVO runningResearchVO)
        {
            // Only the left research button is hidden. The right button stays visible for
            // skipping.
            this.buttonLeft.gameObject.SetActive(false);
            // The banner names the level being researched, which is the next level.
            SetBannerTextForRunningResearch(runningResearchVO.Research.GetNextLevel().Level);
            this.runningResearchVO = runningResearchVO;
            this.progressBar.SetActive(true);
            // Called once here so the bar, time and price are filled before the first frame.
            Update();
            this.levelProgressComponent.gameObject.SetActive(true);
            levelProgressComponent.ShowRunningState(runningResearchVO.Research.GetActiveLevel().Buffs[0]);
        }

        private void SetBannerTextForRunningResearch(int level)
        {
            this.bannerText.SetKey(buildingUniversityResearchinprogressDesc);
            this.bannerText.Hashtable = new System.Collections.Hashtable()
            {
                {"{LEVEL}", level }
            };
        }

        public void UI_OnResearchClick()
        {
            // Reads the research stored on the head icon by SetupHeadIcon. It assumes a next level
            // exists.
            ResearchTechEvent.Fire(this.techUpgradeItemComponent.ResearchVO.GetNextLevel().Id);
        }

        public void ShowResearchRunningCallout()
        {
            var researchButtonCallouts = buttonLeft.GetComponent<TextIdCallOutComponent>();
            // Enables the left button's callout, which UpdateButtonInteraction disables at Awake.
            researchButtonCallouts.Interactable = true;
            
        }

        public void UI_OnSkipClick()
        {
            SkipResearchTechEvent.Fire(this.techUpgradeItemComponent.ResearchVO.GetNextLevel().Id);
        }

        public void UI_OnResearchInfoClick()
        {
            // Sends the whole shown research, not a level Id.
            ResearchInfoClickedEvent.Fire(shownResearchVO);
        }

        /// <summary>
        /// Called by Unity each frame and once directly from ShowRunningProcessState. It does
        /// nothing until a running research is stored.
        /// </summary>
        protected void Update()
        {
            // update text of progressbar 
            if (runningResearchVO != null)
            {
                // get the full duration of the current research
                var fullDuration = runningResearchVO.Research.GetNextLevel().ResearchDuration;

                // calculate the progress of the duration
                var progressDuration = (int)(runningResearchVO.FinishedTime - DateTime.Now).TotalSeconds;
                // progressDuration is the remaining time in whole seconds. Example: a 600 s level
                // finishing in 150 s sets the slider to 450 of 600 and the text to 150 s.
                this.progressBarSlider.maxValue = fullDuration;
                this.progressBarSlider.value = fullDuration - progressDuration;

                this.progressBarText.text = Localize.Duration(progressDuration, LocalizeDurationOptions.Short);

                // In the running state the skip price follows the remaining seconds, so it drops
                // as the research advances.
                var skipCost = com.elroria.warlands.shared.formulas.XmlFormulaImpl.buildingsHcSkipCost(progressDuration, SkipHcCostBuildings, FreeskipBuildingTime);
                skipCost += resourceSkipGemsCost;
                instantGemsAmountText.Hashtable = new System.Collections.Hashtable()
                {
                    {"{AMOUNT}", TextDisplayFormatter.FormatTextPlain((float) skipCost)}
                };
            }
        }  
    }
}
