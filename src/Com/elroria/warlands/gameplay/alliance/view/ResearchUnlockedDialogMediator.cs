/*
 * Runs the dialog that shows one alliance research and turns the player's clicks into research
 * requests. OnOpen subscribes to the view's three click events and to ResearchUpdatedSignal, and
 * OnClose removes the same four handlers. OnOpen also pushes the skip-cost inputs and the speed
 * bonus into the view. OnDialogPropertiesUpdate works out the next level's cost entries and the
 * gem price of the missing resources, then hands everything to View.Init. The view divides
 * durations by ResearchSpeedBonus and feeds SkipHcCostBuildings and FreeskipBuildingTime into its
 * skip formula while Init draws, so those values must already be set by then.
 */
using com.elroria.warlands.gameplay.balancing.model;
using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.alliance.view
{
    /// <summary>
    /// The second type argument is the research shown by the dialog, reachable here as
    /// CurrentProperties.
    /// </summary>
    public class ResearchUnlockedDialogMediator : com.elroria.warlands.uiSystem.ADialogMediator<ResearchUnlockedDialogView, Assets.Source.com.elroria.warlands.gameplay.research.ResearchVO>
    {
        public ResearchUnlockedDialogMediator()
        {
        }

        /// <summary>
        ///Signal that indicates that player want to research. 
        ///</summary>
        [Inject]
        public com.elroria.warlands.gameplay.research.RequestResearchStartSignal RequestResearchStartSignal { get; set; }
        /// <summary>
        ///Signal that indicates that player want to skip research. 
        ///</summary>
        [Inject]
        public com.elroria.warlands.gameplay.research.RequestResearchSkipSignal RequestResearchSkipSignal { get; set; }
        /// <summary>
        ///Signal that indicates that player want to skip research instant. 
        ///</summary>
        [Inject]
        public com.elroria.warlands.gameplay.research.RequestResearchInstantSkipSignal RequestResearchInstantSkipSignal { get; set; }
        /// <summary>
        ///research model
        ///</summary>
        [Inject]
        public com.elroria.warlands.gameplay.research.ResearchModel ResearchModel { get; set; }
        /// <summary>
        ///model reader
        ///</summary>
        [Inject]
        public com.elroria.warlands.gameplay.gameEntity.model.IGameEntityModelReader GameEntityModelReader { get; set; }
        /// <summary>
        ///The model of all balancing values
        /// </summary>
        [Inject]
        public BalancingXmlModel BalancingXmlModel { get; set; }
        /// <summary>
        /// Factory for costVos
        /// </summary>
        [Inject]
        public com.elroria.warlands.gameplay.helpers.factories.CostVOFactory CostVOFactory { private get; set; }
        /// <summary>
        /// CostChecker
        /// </summary>
        [Inject]
        public com.elroria.warlands.gameplay.player.controller.CostChecker CostChecker { private get; set; }
        /// <summary>
        /// Gets the player's current resource amounts
        /// </summary>
        [Inject]
        public com.elroria.warlands.gameplay.gameEntity.entities.reader.ResourcesReader ResourcesReader { private get; set; }
        /// <summary>
        /// ResearchUpdatedSignal
        /// </summary>
        [Inject]
        public com.elroria.warlands.gameplay.research.ResearchUpdatedSignal ResearchUpdatedSignal { get; set; }
        /// <summary>
        /// InventoryUpdatedSignal for player and alliance
        /// </summary>
        [Inject]
        public com.elroria.warlands.gameplay.gameEntity.signals.InventoryUpdatedSignal InventoryUpdatedSignal { get; set; }

        /// <summary>
        /// Each subscription made here has a matching removal in OnClose.
        /// </summary>
        protected override void OnOpen()
        {
            View.ResearchTechEvent += OnResearchTechEvent;
            View.SkipResearchTechEvent += OnSkipResearchTechEvent;
            View.ResearchInfoClickedEvent += onResearchInfoClickedEvent;
            // Lets the dialog close itself once the research it shows changes.
            ResearchUpdatedSignal.AddListener(HandleResearchUpdatedSignal);
            // Sets the values the view needs to price a time skip.
            UpdateSkipCostRequirements();
            // Sets the divisor the view applies to research durations.
            UpdateResearchSpeedBonus();
        }

        /// <summary>
        /// Updates the ResearchSpeedBonus in the View by checking if ResearchSpeedBonus is in ResearchConsumables
        /// if it is, the ResearchSpeedBonus value gets updated, otherwise the Researchspeed Bonus is reset to 1d
        /// </summary>
        private void UpdateResearchSpeedBonus()
        {
            // Reads the alliance's amount of item 101100222 when it has one. Otherwise the bonus
            // falls back to 1, which leaves durations unchanged. Example: with a value of 2, a
            // 3600 s level is shown and priced as 1800 s.
            if (GameEntityModelReader.OwnAlliance.HasItem(101100222))
            {
                View.ResearchSpeedBonus = GameEntityModelReader.OwnAlliance.GetValue(101100222);
            }
            else
            {
                View.ResearchSpeedBonus = 1d;
            }
        }

        private void HandleResearchUpdatedSignal(Assets.Source.com.elroria.warlands.gameplay.research.ResearchVO researchVO)
        {
            // Only an update for the research this dialog shows closes it; updates for other
            // researches are ignored.
            if (View.ShownResearchVO == researchVO)
            {
                CloseDialogSignal.Dispatch(new com.elroria.warlands.uiSystem.ScreenIdentifier("ResearchUnlockedDialog"));
            }
        }

        private void ShowResearchAllreadyRunningNotification()
        {
            // Opens a confirmation dialog in the foreground with a localized title, a description
            // and a single OK button.
            OpenDialogSignal.Dispatch(new com.elroria.warlands.uiSystem.OpenDialogVO(new com.elroria.warlands.uiSystem.ScreenIdentifier("ConfirmationDialog", "ResearchAllreadyRunning"),
                new com.elroria.warlands.commons.view.dialog.vos.ConfirmationDialogVO(Elroria.Core.Localization.Localize.Text("skip_instant_research_title_mobile"),
                                                                                                Elroria.Core.Localization.Localize.Text("skip_instant_research_desc_mobile"),
                    new List<com.elroria.warlands.commons.view.dialog.vos.ConfirmationDialogButtonVO>() { new com.elroria.warlands.commons.view.dialog.vos.ConfirmationDialogButtonVO(Elroria.Core.Localization.Localize.Text("general_ok_button")) })),
                    com.elroria.warlands.uiSystem.DialogPriority.ForceForeground);
        }

        /// <summary>
        /// levelId is the Id of the next level, fired by the view's research button.
        /// </summary>
        private void OnResearchTechEvent(int levelId)
        {
            com.elroria.warlands.gameplay.gameEntity.entities.AllianceEntity warehouseEntity = GameEntityModelReader.OwnAlliance;

            // Looks up the level's balancing node so its costs can be checked against the
            // alliance.
            com.elroria.warlands.gameplay.balancing.vos.itemsXml.research.ResearchLevelXmlNodeVo currentLevel = ResearchModel.GetResearchLevelById(levelId);

            // The alliance entity is passed for both entity arguments. The result lists every cost
            // the alliance cannot cover, and it is empty when everything is affordable.
            List<com.elroria.warlands.gameplay.balancing.vos.itemsXml.ICostXMLNodeVO> unafordableCosts = CostChecker.GetListOfUnafordableICostXmlNodeVos(currentLevel.Costs, warehouseEntity, warehouseEntity);

            // Only one alliance research may run at a time. A running one blocks the start even
            // when every cost is affordable.
            if (ResearchModel.IsResearchRunning(com.elroria.warlands.gameplay.research.ResearchType.alliance))
            {

                ShowResearchAllreadyRunningNotification();
            }
            else
            {
                if (unafordableCosts.Count > 0)
                {
                    // Shows which resources the alliance lacks instead of starting the research.
                    CostChecker.OpenNotEnoughResourcesDialogForAlliance(unafordableCosts, warehouseEntity);
                }
                else
                {
                    // The dialog is closed before the start request goes out.
                    CloseDialogSignal.Dispatch(new com.elroria.warlands.uiSystem.ScreenIdentifier("ResearchUnlockedDialog"));
                    RequestResearchStartSignal.Dispatch(levelId);
                }
            }
        }

        private void onResearchInfoClickedEvent(Assets.Source.com.elroria.warlands.gameplay.research.ResearchVO research)
        {
            OpenDialogSignal.Dispatch(new com.elroria.warlands.uiSystem.OpenDialogVO(new com.elroria.warlands.uiSystem.ScreenIdentifier("ResearchInfoDialog", "Default"), research), com.elroria.warlands.uiSystem.DialogPriority.ForceForeground);
        }

        /// <summary>
        /// There are three outcomes. If the shown research is the running one, it is skipped. If a
        /// different research is running, a notification appears. If nothing is running, the level
        /// is requested as an instant skip.
        /// </summary>
        private void OnSkipResearchTechEvent(int levelId)
        {
            if (ResearchModel.IsResearchRunning(com.elroria.warlands.gameplay.research.ResearchType.alliance))
            {
                // Compares the running alliance research with the research this dialog was opened
                // for.
                if (ResearchModel.GetRunningResearch(com.elroria.warlands.gameplay.research.ResearchType.alliance).Research == CurrentProperties)
                {
                    CloseDialogSignal.Dispatch(new com.elroria.warlands.uiSystem.ScreenIdentifier("ResearchUnlockedDialog"));

                    RequestResearchSkipSignal.Dispatch(levelId);
                }
                else
                {
                    ShowResearchAllreadyRunningNotification();
                }
            }
            else
            {
                // With no running research, the skip button requests the instant variant for the
                // level.
                CloseDialogSignal.Dispatch(new com.elroria.warlands.uiSystem.ScreenIdentifier("ResearchUnlockedDialog"));
                RequestResearchInstantSkipSignal.Dispatch(levelId);
            }
        }

        protected override void OnClose()
        {
            // Removing the handlers stops a closed dialog from reacting to view clicks or research
            // updates.
            View.ResearchTechEvent -= OnResearchTechEvent;
            View.SkipResearchTechEvent -= OnSkipResearchTechEvent;
            View.ResearchInfoClickedEvent -= onResearchInfoClickedEvent;
            ResearchUpdatedSignal.RemoveListener(HandleResearchUpdatedSignal);
        }

        protected override void OnDialogPropertiesUpdate()
        {
            // costs stays null and skipGemsCost stays 0 unless a next level exists and is not
            // already running. A null costs list makes the view pick the running or discovered
            // state.
            List<com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.costs.CostEntryVO> costs = null;
            int skipGemsCost = 0;
            com.elroria.warlands.gameplay.research.RunningResearchVO runningResearchVO = ResearchModel.GetRunningResearch(com.elroria.warlands.gameplay.research.ResearchType.alliance);
            // When the shown research is the running one, there is nothing to pay, so no costs are
            // built.
            if(runningResearchVO !=null && runningResearchVO.Research == CurrentProperties)
            {
                //Nothing
            }
            else
            {
                // A research at max level has no next level, so no costs are built.
                if (!CurrentProperties.IsMaxLevel())
                {
                    var allianceEntity = GameEntityModelReader.OwnAlliance;

                    var costXmlNodeVos = CurrentProperties.GetNextLevel().costs;
                    // Builds the display entries for the next level's costs, evaluated against the
                    // alliance's own holdings.
                    costs = CostVOFactory.GetCosts(costXmlNodeVos, true, 1, 0, allianceEntity, allianceEntity);

                    var missingCosts = CostChecker.GetListOfUnafordableICostXmlNodeVos(costXmlNodeVos, allianceEntity, allianceEntity);
                    // Converts the resources the alliance still lacks into a gem price. The view
                    // adds this to the time-based skip cost.
                    skipGemsCost = CostChecker.CalculateResourceDirectSkipCostForAlliance(missingCosts);
                }
            }
            // Passes the running research as well, so the view can tell whether the shown research
            // is the one in progress.
            View.Init(CurrentProperties, runningResearchVO, costs,skipGemsCost, ResearchModel);
        }

        private void UpdateSkipCostRequirements()
        {
            // Uses the default value of balancing property 101100063 and the player's value of
            // 101100065. Both are passed unchanged into the view's skip-cost formula.
            View.SkipHcCostBuildings = BalancingXmlModel.GetPropertyItemVOById(101100063).DefaultValue;
            com.elroria.warlands.gameplay.gameEntity.entities.PlayerEntity player = GameEntityModelReader.OwnPlayer;
            View.FreeskipBuildingTime = player.GetValue(101100065);
        }
    }
}
