/*
 * Connects the build menu dialog view to the game models and signals. OnOpen subscribes to view
 * events and inventory updates, and each properties update rebuilds view data from the factory and
 * reopens the requested or last tab. A clicked entry is routed by item type to an expansion,
 * fortification or building purchase, each gated by CostChecker.Attempt. Fortifications and
 * unstored buildings also pass through a skip dialog while a building progress is tracked. The
 * skip button tries alliance help first, then a minute-skip dialog, then the construction-skip
 * confirmation. Those handlers read viewData, which is set only in OnDialogPropertiesUpdate.
 */
using System;
using com.elroria.warlands.gameplay.alliance.allianceHelp;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.expansions;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.signals.expansion;
using com.elroria.warlands.gameplay.location.signals.ui;
using com.elroria.warlands.gameplay.location.view.signals;
using com.elroria.warlands.gameplay.location.view.UI.info;
using com.elroria.warlands.gameplay.location.view.UI.skip;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.minuteSkips;
using com.elroria.warlands.gameplay.player.controller;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.tutorial;
using com.elroria.warlands.tutorial.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.commons.view.dialog.vos;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Area;
using com.elroria.warlands.restriction;
using Elroria.Core.Localization;
using UnityEngine;

namespace com.elroria.warlands.buildings
{
    public class BuildMenuDialogMediator : ADialogMediator<BuildMenuDialogView, BuildMenuDialogVO>
    {
        /// <summary>
        /// Mask given to BalancingXmlModel.IsIdInMask to decide whether an inventory change
        /// concerns minute-skip items.
        /// </summary>
        private const int MinuteSkipXmlMask = 100100053;

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        [Inject]
        public CostChecker CostChecker { private get; set; }

        [Inject]
        public BuildMenuViewDataFactory DataFactory { private get; set; }

        [Inject]
        public LocationPlaceBuildingSignal PlaceBuildingSignal { private get; set; }

        [Inject]
        public ShowExpansionArrowsSignal ShowExpansionArrowsSignal { private get; set; }

        [Inject]
        public BuyBuildingSignal BuyBuildingSignal { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        [Inject]
        public OpenConstructionSkipConfirmationDialogSignal OpenConstructionSkipConfirmationDialogSignal { private get; set; }

        [Inject]
        public TutorialIndicatorArrowSignal TutorialIndicatorArrowSignal { private get; set; }

        [Inject]
        public TutorialIndicatorArrowOffSignal TutorialIndicatorArrowOffSignal { private get; set; }

        [Inject]
        public TutorialRegistryComponentsModel TutorialRegistryModel { private get; set; }

        [Inject]
        public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; }

        [Inject]
        public InventoryUpdatedSignal InventoryUpdatedSignal { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public AllianceHelpModel AllianceHelpModel { private get; set; }

        [Inject]
        public AllianceHelpAskSignal AllianceHelpAskSignal { private get; set; }

        [Inject]
        public AllianceHelpAskResponseSignal AllianceHelpAskResponseSignal { private get; set; }

        private BuildMenuViewDataVO viewData;

        /// <summary>
        /// Each handler added here is removed again in OnClose, so reopening the dialog does not
        /// stack subscriptions.
        /// </summary>
        protected override void OnOpen()
        {
            View.ProgressCancelClicked += OnBuildProgressCancelClick;
            View.ProgressSkipClicked += OnBuildProgressSkipClick;
            View.BuyItemClicked += OnEntryClick;
            View.InfoItemClicked += OnInfoClicked;
            View.ItemFocused += OnItemFocused;
            InventoryUpdatedSignal.AddListener(OnInventoryUpdated);
        }

        /// <summary>
        /// Besides undoing OnOpen, this drops tutorial components registered under this screen id
        /// and the alliance-help response listener, which HandleAllianceHelp adds only on demand.
        /// </summary>
        protected override void OnClose()
        {
            View.ProgressCancelClicked -= OnBuildProgressCancelClick;
            View.ProgressSkipClicked -= OnBuildProgressSkipClick;
            View.BuyItemClicked -= OnEntryClick;
            View.InfoItemClicked -= OnInfoClicked;
            View.ItemFocused -= OnItemFocused;
            TutorialRegistryModel.RemoveScreenComponents(View.ScreenId);
            InventoryUpdatedSignal.RemoveListener(OnInventoryUpdated);
            AllianceHelpAskResponseSignal.RemoveListener(OnAskAllianceHelpResponse);
        }

        /// <summary>
        /// A FocusedBuildingId of -1 means no request, and the tab last shown is reopened. Above 0,
        /// the category opens and scrolls to that item. Any other value opens the category only.
        /// For example, Military with 5 calls OpenCategory((int)Military, 5) and then resets the id
        /// to -1, so the next update does not refocus.
        /// </summary>
        protected override void OnDialogPropertiesUpdate()
        {
            viewData = DataFactory.GetViewData();
            View.ApplyViewVO(viewData);
            if (CurrentProperties != null && CurrentProperties.FocusedBuildingId != -1)
            {
                if (CurrentProperties.FocusedBuildingId > 0)
                {
                    View.OpenCategory((int)CurrentProperties.SelectedCategory, CurrentProperties.FocusedBuildingId);
                    CurrentProperties.FocusedBuildingId = -1;
                }
                else
                {
                    View.OpenCategory((int) CurrentProperties.SelectedCategory);
                    CurrentProperties.FocusedBuildingId = -1;
                }
            }
            else
            {
                View.OpenCategory(View.OpenedCategoryTab);
            }
        }

        /// <summary>
        /// Expansions close the dialog straight after the attempt is started. Fortifications close
        /// only inside the action, once the skip check lets it run. Buildings keep the dialog open
        /// and let PlacementCallback decide. Every click also turns off the tutorial arrow.
        /// </summary>
        private void OnEntryClick(BuildMenuItemVO itemVO)
        {
            switch (itemVO.MenuItemType)
            {
                case BuildMenuItemType.Expansion:
                {
                    BuyExpansion(itemVO);
                    RequestClose();
                    break;
                }
                case BuildMenuItemType.Fortification:
                {
                    CheckForSkipDialog(() =>
                    {
                        BuyFortification(itemVO);
                        RequestClose();
                    });
                    break;
                }
                case BuildMenuItemType.Building:
                {
                    // Stored buildings are already owned, so they skip both the skip check and the
                    // cost check.
                    if (itemVO.StoredAmount > 0)
                    {
                        BuyBuilding(itemVO);
                        break;
                    }
                    CheckForSkipDialog(() =>
                    {
                        BuyBuilding(itemVO);
                    });
                    break;
                }
            }

            TutorialIndicatorArrowOffSignal.Dispatch();
        }

        private void OnInfoClicked(BuildMenuItemVO itemvo)
        {
            // When info dialogs are restricted, the click is ignored entirely. An XmlId without a
            // balancing node also opens nothing.
            if (FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.OpenInfoDialogs)) return;

            ItemXmlNodeVO xmlVo;
            if (BalancingXmlModel.TryGetVOById(itemvo.XmlId, out xmlVo))
            {
                TutorialIndicatorArrowOffSignal.Dispatch();

                OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("BuildingInfoDialog", "Default"),
                    new BuildingInfoDialogPropertiesVO() {SourceNodeVo = xmlVo}),
                    DialogPriority.ForceForeground);
            }
        }

        private void OnBuildProgressCancelClick()
        {
        }

        /// <summary>
        /// Alliance help takes priority. Next, the minute-skip dialog opens only if the player owns
        /// minute skips and more time remains than the free skip allowance. For example, 600 s
        /// remaining against a 300 s free time opens it; 200 s remaining falls through to the
        /// confirmation dialog.
        /// </summary>
        private void OnBuildProgressSkipClick()
        {
            if (HandleAllianceHelp()) return;

            if (viewData.PlayerHasMinuteSkips && viewData.TrackingVOReader.RemainingSeconds > viewData.FreeSkipTime)
            {
                OpenDialogSignal.Dispatch
                (
                    new OpenDialogVO
                    (
                        new ScreenIdentifier("MinuteSkipDialog", "Default"),
                        new MinuteSkipDialogPropertiesVO(viewData.TrackingVOReader)
                    ),
                    DialogPriority.ForceForeground
                );
                return;
            }

            OpenConstructionSkipConfirmationDialogSignal.Dispatch(viewData.TrackingVOReader);
        }

        /// <summary>
        /// Returns true when a help request was dispatched, which stops the skip flow. The response
        /// listener is attached so the answer can refresh the help button.
        /// </summary>
        private bool HandleAllianceHelp()
        {
            int buildingXmlId = GameEntityModelReader.ActiveArea.GetBuildingUnderConstruction().XmlID;

            if (IsAllianceHelpAllowed())
            {
                AllianceHelpAskSignal.Dispatch(buildingXmlId);
                AllianceHelpAskResponseSignal.AddListener(OnAskAllianceHelpResponse);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Help requires an alliance and more remaining time than the free skip time. It also
        /// requires that no help entry exists yet for this player, alliance, area and building
        /// combination. For example, with 120 s left and a 300 s free time, the result is false.
        /// </summary>
        private bool IsAllianceHelpAllowed()
        {
            if (GameEntityModelReader.OwnAlliance == null) return false;

            int buildingXmlId = GameEntityModelReader.ActiveArea.GetBuildingUnderConstruction().XmlID;
            int allianceId = GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId;
            int areaId = GameEntityModelReader.ActiveArea.GameEntityToken.EntityId;
            int playerId = GameEntityModelReader.OwnPlayer.PlayerData.PlayerId;

            bool isTimeValid = viewData.TrackingVOReader.RemainingSeconds > viewData.FreeSkipTime;
            bool alreadyAskedForHelp = AllianceHelpModel.GetAllianceHelpVO(playerId, allianceId, areaId, buildingXmlId) != null;

            return isTimeValid && !alreadyAskedForHelp;
        }

        /// <summary>
        /// Recomputed after the server answers, so the button reflects whether a help entry now
        /// exists.
        /// </summary>
        private void OnAskAllianceHelpResponse()
        {
            viewData.IsAllianceHelpAllowed = IsAllianceHelpAllowed();
            View.SetIsAllianceHelpAllowed(viewData.IsAllianceHelpAllowed);
        }

        /// <summary>
        /// On failure the build menu stays open and a castle-full confirmation is shown on top of
        /// it.
        /// </summary>
        private void PlacementCallback(bool castleHasValidPlace)
        {
            if (castleHasValidPlace == true)
            {
                RequestClose();
            }
            else
            {
                OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "CastleFull"),
                    new ConfirmationDialogVO(Localize.Text("construct_infoDialog_castleFull_title"), Localize.Text("construct_infoDialog_castleFull_desc"))),
                    DialogPriority.ForceForeground);
            }
        }

        #region Purchase

        /// <summary>
        /// Arrows for the expansion id are shown only if the costs are met. An unknown XmlId does
        /// nothing.
        /// </summary>
        private void BuyExpansion(BuildMenuItemVO item)
        {
            ExpansionItemXmlNodeVo expanionNode;
            if (BalancingXmlModel.TryGetVOById(item.XmlId, out expanionNode))
            {
                CostChecker.Attempt(expanionNode.Costs, delegate
                {
                    ShowExpansionArrowsSignal.Dispatch(expanionNode.Id);
                });
            }
        }

        /// <summary>
        /// A fortification whose VO name is "wall" upgrades the area's existing wall through a
        /// locked server request. Every other fortification is bought as a new building.
        /// </summary>
        private void BuyFortification(BuildMenuItemVO itemVO)
        {
            BuildingItemXmlNodeVo buildingItemXmlNode;

            if (!BalancingXmlModel.TryGetVOById(itemVO.XmlId, out buildingItemXmlNode))
            {
                return;
            }

            BuildingVO newFortification = new BuildingVO(buildingItemXmlNode);

            if (newFortification.Name == "wall")
            {
                // The active area is read once here, so the deferred cost callback uses the area
                // that was current when the click happened.
                var activeArea = GameEntityModel.OwnActiveArea;
                CostChecker.Attempt(buildingItemXmlNode.Costs, delegate
                {
                    SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.UpgradeWall,
                        new RequestUpgradeWallNetwork {AreaId = activeArea.GameEntityToken.EntityId, BuildingId = activeArea.WallVO.ID},
                        new LockConditionVO(GameLockBehaviourType.Lock));
                });
            }
            else
            {
                CostChecker.Attempt(buildingItemXmlNode.Costs, delegate
                {
                    BuyBuildingSignal.Dispatch(newFortification);
                });
            }
        }

        /// <summary>
        /// Owned stock is placed for free. Otherwise placement starts only after the cost check
        /// passes. Either way, PlacementCallback closes the dialog or reports a full castle.
        /// </summary>
        private void BuyBuilding(BuildMenuItemVO itemVO)
        {
            BuildingItemXmlNodeVo xmlNodeVo;
            if (!BalancingXmlModel.TryGetVOById(itemVO.XmlId, out xmlNodeVo))
            {
                return;
            }
            BuildingVO newBuilding = new BuildingVO(xmlNodeVo);

            if (itemVO.StoredAmount > 0)
            {
                PlaceBuildingSignal.Dispatch(newBuilding, GameEntityModel.OwnActiveArea, PlacementCallback);
            }
            else
            {
                CostChecker.Attempt(xmlNodeVo.Costs, delegate
                {
                    PlaceBuildingSignal.Dispatch(newBuilding, GameEntityModel.OwnActiveArea, PlacementCallback);
                });
            }
        }

        #endregion

        /// <summary>
        /// When a Building progress is tracked for the active area's kingdom type, the action is
        /// handed to the skip dialog instead of being run. Otherwise it runs at once.
        /// </summary>
        private void CheckForSkipDialog(Action originalAction)
        {
            if (DataFactory.ProgressTrackingModel.GetProgress(ProgressTrackingType.Building, GameEntityModel.OwnActiveArea.KingdomType) != null)
            {
                OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("BuildingSkipDialog", "Default"),
                    new SkipBuildingProgressDialogPropertiesVO
                    {
                        OriginalAction = originalAction
                    }),
                    DialogPriority.ForceForeground);
            }
            else
            {
                originalAction.Invoke();
            }
        }

        private void OnItemFocused(GameObject obj)
        {
            // A tracked arrow above the focused item, removed when the user taps.
            IndicatorArrowVO indicatorArrowVO = new IndicatorArrowVO(obj, ScreenAnimationType.Top, 50)
            {
                TotalDuration = 5f,
                Duration = 0.6f,
                IsDestroyedAfterUserTaps = true,
                IsTracked = true
            };
            TutorialIndicatorArrowSignal.Dispatch(indicatorArrowVO);
        }

        /// <summary>
        /// Inventory changes outside the minute-skip mask are ignored. Otherwise the flag is
        /// recomputed from the player's current minute-skip item count and pushed to the progress
        /// widget.
        /// </summary>
        private void OnInventoryUpdated(int xmlId, double oldValue, AGameEntity gameEntity)
        {
            if (BalancingXmlModel.IsIdInMask(xmlId, MinuteSkipXmlMask))
            {
                viewData.PlayerHasMinuteSkips = GameEntityModel.OwnPlayer.GetMinuteSkipItems().Count > 0;
                View.SetPlayerHasMinuteSkips(viewData.PlayerHasMinuteSkips);
            }
        }
    }
}
