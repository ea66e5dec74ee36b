/*
 * Drives the ring menu over a building in the player's own area. On each properties update it
 * looks the building up by token, asks the status factory for a status VO and passes it to the
 * view, which picks the visible and greyed-out buttons. While open, it listens to building,
 * fortification, level-up, free-skip time, inventory and alliance-help signals and rebuilds the
 * buttons whenever one of them may change what the menu shows. Clicks come back from the view as a
 * button type and are routed to handlers that open dialogs, dispatch requests or send a server
 * message; many of these handlers close the menu. The selectedBuilding field is set by
 * UpdateInfoFromModel and read by the click and change handlers, so they rely on
 * OnPropertiesUpdate having run first.
 */
using com.elroria.warlands.gameplay.alliance.allianceHelp;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.signals.fortification;
using com.elroria.warlands.gameplay.location.signals.request;
using com.elroria.warlands.gameplay.location.signals.ui;
using com.elroria.warlands.gameplay.location.view.UI.info;
using com.elroria.warlands.gameplay.location.view.UI.skip;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.gameplay.minuteSkips;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.player.controller;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.model;
using com.elroria.warlands.gameplay.progressTracking.vos;
using com.elroria.warlands.gameplay.reputation.signal;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.restriction;
using com.elroria.warlands.startup.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork;
using Gen.Com.Elroria.Warlands.Protocol.Request.Area;
using System;
using UnityEngine;

namespace com.elroria.warlands.ringMenu
{
    /// <summary>
    /// The generic arguments bind the view and the property VO; its BuildingToken and
    /// TargetWorldPosition feed every rebuild below.
    /// </summary>
    public sealed class LocationRingMenuPanelMediator : AObjectFollowingPanelMediator<LocationRingMenuPanelView, BuildingSelectionUIPropertyVO>
    {
        [Inject]
        public LocationRingMenuStatusVOFactory StatusVOFactory { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public MilitaryProductionModel MilitaryProductionModel { private get; set; }

        [Inject]
        public CostChecker CostChecker { private get; set; }

        [Inject]
        public UpdateEachSecondSignal UpdateEachSecondSignal { private get; set; }

        [Inject]
        public BuildingChangedSignal BuildingChangedSignal { private get; set; }

        [Inject]
        public FortificationChangedSignal FortificationChangedSignal { private get; set; }

        [Inject]
        public SkipConstructionRequestSignal SkipConstructionRequestSignal { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        [Inject]
        public OpenUpgradeDialogSignal OpenUpgradeDialogSignal { private get; set; }

        [Inject]
        public OpenDemolishDialogSignal OpenDemolishDialogSignal { private get; set; }

        [Inject]
        public OpenRepairDialogSignal OpenRepairDialogSignal { private get; set; }

        [Inject]
        public OpenRepairAllDialogSignal OpenRepairAllDialogSignal { private get; set; }

        [Inject]
        public ProgressTrackingModel ProgressTrackingModel { private get; set; }

        [Inject]
        public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; }

        [Inject]
        public PlayerLeveledUpSignal PlayerLeveledUpSignal { private get; set; }

        [Inject]
        public BuildingFreeSkipTimeChangedSignal BuildingFreeSkipTimeChangedSignal { private get; set; }

        [Inject]
        public InventoryUpdatedSignal InventoryUpdatedSignal { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public AllianceHelpAskSignal AllianceHelpAskSignal { private get; set; }

        [Inject]
        public AllianceHelpAskResponseSignal AllianceHelpAskResponseSignal { private get; set; }

        /// <summary>
        /// The building last read from the own active area. Handlers use its Token, XmlNode, XmlID
        /// and status. It is null until the first OnPropertiesUpdate.
        /// </summary>
        private IBasicBuildingVO selectedBuilding;
        /// <summary>
        /// Real time since startup at which the free skip becomes available, computed as now plus
        /// TimeTillFreeSkip. For example, 100.0 plus 30 gives 130.0, and OnUpdateEachSecond
        /// rebuilds once the clock reaches it.
        /// </summary>
        private float freeSkipStartTimestamp;

        protected override void OnPanelOpen()
        {
            // The per-second tick is not subscribed here; SetupButtons adds it only when the
            // status reports a free-skip countdown.
            View.ButtonClicked += OnButtonClicked;
            BuildingChangedSignal.AddListener(OnBuildingChanged);
            FortificationChangedSignal.AddListener(OnBuildingChanged);
            PlayerLeveledUpSignal.AddListener(OnPlayerLeveledUp);
            // A changed free-skip time goes through the full properties update, so the building is
            // re-read before the timestamp is recomputed.
            BuildingFreeSkipTimeChangedSignal.AddListener(OnPropertiesUpdate);
            InventoryUpdatedSignal.AddListener(OnInventoryUpdated);
            AllianceHelpAskResponseSignal.AddListener(OnAskAllianceHelpResponse);
        }

        /// <summary>
        /// Removes every listener added in OnPanelOpen, plus the per-second listener that
        /// SetupButtons may have added, so a closed panel stops reacting to signals.
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
            View.ButtonClicked -= OnButtonClicked;
            BuildingChangedSignal.RemoveListener(OnBuildingChanged);
            FortificationChangedSignal.RemoveListener(OnBuildingChanged);
            UpdateEachSecondSignal.RemoveListener(OnUpdateEachSecond);
            PlayerLeveledUpSignal.RemoveListener(OnPlayerLeveledUp);
            BuildingFreeSkipTimeChangedSignal.RemoveListener(OnPropertiesUpdate);
            InventoryUpdatedSignal.RemoveListener(OnInventoryUpdated);
            AllianceHelpAskResponseSignal.RemoveListener(OnAskAllianceHelpResponse);
        }

        /// <summary>
        /// The building must be re-read before SetupButtons, because the status VO is built from
        /// selectedBuilding.
        /// </summary>
        protected override void OnPropertiesUpdate()
        {
            UpdateInfoFromModel(CurrentProperties.BuildingToken);
            SetupButtons(CurrentProperties.TargetWorldPosition);
        }

        private void UpdateInfoFromModel(BuildingToken token)
        {
            // Reads from OwnActiveArea, while some click handlers read ActiveArea instead.
            selectedBuilding = GameEntityModelReader.OwnActiveArea.GetConstruction(token);
        }

        private void SetupButtons(Vector3 targetWorldPosition)
        {
            View.SetTarget(targetWorldPosition);
            // Each rebuild starts with no tick subscription and adds one back only when the new
            // status calls for it, so the tick stops once no countdown remains.
            UpdateEachSecondSignal.RemoveListener(OnUpdateEachSecond);
            LocationRingMenuStatusVO statusVo = StatusVOFactory.CreateStatusVO(selectedBuilding);
            freeSkipStartTimestamp = TimeUtil.RealTimeSinceStartup + statusVo.TimeTillFreeSkip;
            // With a negative TimeTillFreeSkip no tick is subscribed. At 0 the timestamp is
            // already reached, so the next tick rebuilds at once.
            if (statusVo.TimeTillFreeSkip >= 0)
            {
                UpdateEachSecondSignal.AddListener(OnUpdateEachSecond);
            }

            View.SetUpView(statusVo);
        }

        private void OnBuildingChanged(BuildingToken token)
        {
            // Changes to other buildings are ignored. Fortification changes reach this same
            // handler with their token.
            if (selectedBuilding.Token == token)
            {
                UpdateInfoFromModel(token);

                // A demolished building has nothing left to act on, so the menu closes instead of
                // rebuilding.
                if (selectedBuilding.BuildingStatus == BuildingStatus.Demolished)
                {
                    RequestClose();
                }
                else
                {
                    SetupButtons(CurrentProperties.TargetWorldPosition);
                }
            }
        }

        private void OnInventoryUpdated(int xmlId, double oldValue, AGameEntity gameEntity)
        {
            // Rebuilds only for inventory ids that match the balancing mask; other item changes
            // leave the menu as it is.
            if (BalancingXmlModel.IsIdInMask(xmlId, 100100053))
            {
                SetupButtons(CurrentProperties.TargetWorldPosition);
            }
        }

        private void OnUpdateEachSecond()
        {
            // Once the free-skip moment passes, SetupButtons rebuilds and re-subscribes only if
            // the new status still has a non-negative TimeTillFreeSkip; otherwise the ticking
            // stops.
            if (TimeUtil.RealTimeSinceStartup >= freeSkipStartTimestamp)
            {
                SetupButtons(CurrentProperties.TargetWorldPosition);
            }
        }

        private void OnPlayerLeveledUp()
        {
            SetupButtons(CurrentProperties.TargetWorldPosition);
        }

        private void OnButtonClicked(BuildingSelectionButtonType buttonType)
        {
            // Skip and FreeSkip share one handler, so both go through the premium cost attempt. A
            // type without a case does nothing and leaves the menu open.
            switch (buttonType)
            {
                case BuildingSelectionButtonType.Demolish:
                    OnDemolishedClicked();
                    break;
                case BuildingSelectionButtonType.Repair:
                    OnRepairClicked();
                    break;
                case BuildingSelectionButtonType.RepairAll:
                    OnRepairAllClicked();
                    break;
                case BuildingSelectionButtonType.Skip:
                    OnHardSkipClicked();
                    break;
                case BuildingSelectionButtonType.FreeSkip:
                    OnHardSkipClicked();
                    break;
                case BuildingSelectionButtonType.Info:
                    OnInfoClicked();
                    break;
                case BuildingSelectionButtonType.Upgrade:
                    OnUpgradedClicked();
                    break;
                case BuildingSelectionButtonType.MinuteSkip:
                    OnSoftSkipClicked();
                    break;
                case BuildingSelectionButtonType.Cancel:
                    OnCancleClicked();
                    break;
                case BuildingSelectionButtonType.Store:
                    OnStoreClicked();
                    break;
                case BuildingSelectionButtonType.Boost:
                    OnBoostClicked();
                    break;
                case BuildingSelectionButtonType.AssignUnits:
                    OnAssignUnitsClicked();
                    break;
                case BuildingSelectionButtonType.Defence:
                    OnDefenceClicked();
                    break;
                case BuildingSelectionButtonType.RecruitUnits:
                    OnRecruitUnitsClicked();
                    break;
                case BuildingSelectionButtonType.ProduceBooster:
                    OnProduceBoosterClicked();
                    break;
                case BuildingSelectionButtonType.UpgradeUnits:
                    OnUpgradeUnitsClicked();
                    break;
                case BuildingSelectionButtonType.HealUnits:
                    OnHealUnitsClicked();
                    break;
                case BuildingSelectionButtonType.UpgradeBoosters:
                    OnUpgradeBoostersClicked();
                    break;
                case BuildingSelectionButtonType.AllianceHelp:
                    OnAllianceHelpClicked();
                    break;

            }
        }

        private void OnSoftSkipClicked()
        {
            // The kingdom comes from ActiveArea, unlike the hard skip and CheckForSkipDialog,
            // which use OwnActiveArea. The progress is passed to the dialog even when it is null.
            IProgressTrackingVOReader progress = ProgressTrackingModel.GetProgress(ProgressTrackingType.Building,
                GameEntityModelReader.ActiveArea.KingdomType);
            OpenDialogSignal.Dispatch(
                new OpenDialogVO(new ScreenIdentifier("MinuteSkipDialog", "MinuteSkipDialog"),
                    new MinuteSkipDialogPropertiesVO(progress, null)), DialogPriority.ForceForeground);
            RequestClose();
        }

        private void OnInfoClicked()
        {
            // While the feature is restricted the click does nothing and the menu stays open.
            if (!FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.ExtraBuildingOptions))
            {
                OpenDialogSignal.Dispatch(
                    new OpenDialogVO(new ScreenIdentifier("BuildingInfoDialog", "Default"),
                        new BuildingInfoDialogPropertiesVO { SourceNodeVo = selectedBuilding.XmlNode }),
                    DialogPriority.ForceForeground);
                RequestClose();
            }
        }

        private void OnCancleClicked()
        {
            Debug.Log("Cancle unhandled");
            RequestClose();
        }

        private void OnBoostClicked()
        {
            Debug.Log("Boost unhandled");
            RequestClose();
        }

        /// <summary>
        /// The request carries the active area's entity id and the selected building's id.
        /// </summary>
        private void OnStoreClicked()
        {
            int val;
            GameEntityToken gameEntityToken = GameEntityModelReader.ActiveArea.GameEntityToken;
            val = gameEntityToken.EntityId;
            int val2;
            BuildingToken token = selectedBuilding.Token;
            val2 = token.ID;
            RequestMoveToLocalInventoryNetwork data = new RequestMoveToLocalInventoryNetwork
            {
                AreaId = val,
                BuildingId = val2
            };
            SendServerMessageSignal.Dispatch(DataMobileCommandType.MoveToLocalInventory, data, new LockConditionVO(GameLockBehaviourType.Lock));
            RequestClose();
        }

        private void OnDefenceClicked()
        {
            RequestClose();
        }

        private void OnAssignUnitsClicked()
        {
            var triggerVO = new HeroDialogProperties(true);
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("HeroOverviewDialog", "Default"), triggerVO), DialogPriority.ForceForeground);
            RequestClose();
        }

        private void OnRecruitUnitsClicked()
        {
            // These military handlers close the menu first and then set up the shared production
            // model and open its dialog.
            RequestClose();
            OpenMilitaryProductionDialog(MilitaryProductionType.Recruiting, MilitaryType.Soldier);
        }

        private void OnProduceBoosterClicked()
        {
            RequestClose();
            OpenMilitaryProductionDialog(MilitaryProductionType.Recruiting, MilitaryType.Tool);
        }

        private void OnUpgradeUnitsClicked()
        {
            RequestClose();
            OpenMilitaryProductionDialog(MilitaryProductionType.Upgrade, MilitaryType.Soldier);
        }

        private void OnHealUnitsClicked()
        {
            RequestClose();
            OpenMilitaryProductionDialog(MilitaryProductionType.Healing, MilitaryType.Soldier);
        }

        private void OnUpgradeBoostersClicked()
        {
            RequestClose();
            OpenMilitaryProductionDialog(MilitaryProductionType.Upgrade, MilitaryType.Tool);
        }

        private void OnAllianceHelpClicked()
        {
            // The menu stays open; when AllianceHelpAskResponseSignal fires,
            // OnAskAllianceHelpResponse rebuilds the buttons.
            AllianceHelpAskSignal.Dispatch(selectedBuilding.XmlID);
        }

        private void OnAskAllianceHelpResponse()
        {
            SetupButtons(CurrentProperties.TargetWorldPosition);
        }

        /// <summary>
        /// Mode, production type and military type are written to the shared model before
        /// dispatching, so they are in place when the dialog opens. The kingdom goes in the
        /// properties VO.
        /// </summary>
        private void OpenMilitaryProductionDialog(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            MilitaryProductionModel.SetMilitaryDialogMode(MilitaryDialogMode.Default);
            MilitaryProductionModel.SetCurrentMilitaryProductionType(militaryProductionType);
            MilitaryProductionModel.SetCurrentMilitaryType(militaryType);
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("MilitaryProductionDialog", "Default"),
                new MilitaryProductionDialogPropertiesVO
                {
                    KingdomType = GameEntityModelReader.CurrentKingdomType,
                    HasKingdomSwitcher = true
                }), DialogPriority.ForceForeground);
        }

        private void OnHardSkipClicked()
        {
            IProgressTrackingVOReader progress =
                ProgressTrackingModel.GetProgress(ProgressTrackingType.Building,
                    GameEntityModelReader.OwnActiveArea.KingdomType);
            // With no building progress in the own area there is nothing to skip, and no cost is
            // attempted.
            if (progress != null)
            {
                int skipCost = CostChecker.CalculatePremiumSkipCost(progress.RemainingSeconds);
                // The cost comes from the remaining seconds of the progress. The skip request is
                // sent only from the SkipForReal callback handed to CostChecker.Attempt.
                CostChecker.Attempt(skipCost, 101100000, new GenericEvent(SkipForReal));
            }
        }

        /// <summary>
        /// Needed for calback of hardskip
        /// </summary>
        private void SkipForReal()
        {
            // The request carries only the own area's entity id, not the building token.
            SkipConstructionRequestSignal.Dispatch(GameEntityModelReader.OwnActiveArea.GameEntityToken.EntityId);
            // Only a decoration closes the menu here; for any other construction type the menu
            // stays open.
            if (selectedBuilding.Token.ConstructionType == ConstructionType.Decoration)
            {
                RequestClose();
            }
        }

        private void OnUpgradedClicked()
        {
            CheckForSkipDialog(delegate { OpenUpgradeDialogSignal.Dispatch(selectedBuilding); });
        }

        private void OnDemolishedClicked()
        {
            // A restricted feature makes the click a no-op with the menu left open.
            if (!FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.ExtraBuildingOptions))
            {
                CheckForSkipDialog(delegate { OpenDemolishDialogSignal.Dispatch(selectedBuilding); });
            }
        }

        private void OnRepairClicked()
        {
            CheckForSkipDialog(delegate { OpenRepairDialogSignal.Dispatch(selectedBuilding); });
        }

        private void OnRepairAllClicked()
        {
            CheckForSkipDialog(delegate { OpenRepairAllDialogSignal.Dispatch(); });
        }

        /// <summary>
        /// When building progress exists in the own area, the action is handed to the skip dialog
        /// as OriginalAction instead of running now; otherwise it runs immediately. Neither branch
        /// closes the menu.
        /// </summary>
        private void CheckForSkipDialog(Action originalAction)
        {
            if (ProgressTrackingModel.GetProgress(ProgressTrackingType.Building,
                    GameEntityModelReader.OwnActiveArea.KingdomType) != null)
            {
                OpenDialogSignal.Dispatch(
                    new OpenDialogVO(new ScreenIdentifier("BuildingSkipDialog", "Default"),
                        new SkipBuildingProgressDialogPropertiesVO { OriginalAction = originalAction }),
                    DialogPriority.ForceForeground);
            }
            else
            {
                originalAction.Invoke();
            }
        }
    }
}
