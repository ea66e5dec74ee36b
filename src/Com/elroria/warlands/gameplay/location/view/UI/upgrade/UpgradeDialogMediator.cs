/*
 * The upgrade data is built once per properties update and kept in upgradeVO for both buttons.
 * Each button hands CostChecker a callback and only that callback sends anything, so SendUpgrade
 * runs after a successful payment. The request always names the own active area and the current
 * building, with directSkip as the only difference between the buttons, and the dialog closes once
 * it is sent.
 */
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.view.UI.upgrade.vo;
using com.elroria.warlands.gameplay.location.view.UI.vos;
using com.elroria.warlands.gameplay.player.controller;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Area;

namespace com.elroria.warlands.gameplay.location.view.UI.upgrade
{
    /// <summary>
    /// Shows the building's next level (BuildingVOProvider) and asks the server to upgrade it in
    /// the own active area once the costs are paid: the next level's costs for a normal upgrade,
    /// those and the premium skip price for an upgrade at once (DirectSkip). The wall has its own
    /// request, as in the build menu. A building without a next level closes the dialog.
    /// </summary>
    public class UpgradeDialogMediator : ADialogMediator<UpgradeDialogView, UpgradeUIPropertyVO>
    {
        [Inject]
        public BuildingVOProvider BuildingVOProvider { private get; set; }

        [Inject]
        public CostChecker CostChecker { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        private UpgradeBuildingVO upgradeVO;

        protected override void OnOpen()
        {
            View.UpgradeClicked += OnUpgradeClicked;
            View.InstantUpgradeClicked += OnInstantUpgradeClicked;
        }

        protected override void OnClose()
        {
            View.UpgradeClicked -= OnUpgradeClicked;
            View.InstantUpgradeClicked -= OnInstantUpgradeClicked;
        }

        protected override void OnDialogPropertiesUpdate()
        {
            // Kept for the click handlers, which read both the current building and its next level
            // from it.
            upgradeVO = BuildingVOProvider.GetUpgradeBuildingVO(CurrentProperties.BuildingVO);
            if (upgradeVO == null)
            {
                RequestClose();
                return;
            }
            View.SetData(upgradeVO);
        }

        private void OnUpgradeClicked()
        {
            // The payment uses the next level's cost list; false makes this a normal, timed
            // upgrade.
            CostChecker.Attempt(upgradeVO.NextBuildingVO.Costs, new GenericEvent(() => SendUpgrade(false)));
        }

        private void OnInstantUpgradeClicked()
        {
            // Only the next level's id is passed; the skip price is worked out by the cost
            // checker.
            CostChecker.AttemptBuildingSkip(upgradeVO.NextBuildingVO.Id, new GenericEvent(() => SendUpgrade(true)));
        }

        private void SendUpgrade(bool directSkip)
        {
            // The area id is taken from the own active area, not from the building in the
            // properties.
            int areaId = GameEntityModelReader.OwnActiveArea.GameEntityToken.EntityId;
            // The current building's id is sent, not the next level's id used for the costs.
            int buildingId = upgradeVO.BuildingVO.ID;
            // The wall is recognised by its token's construction type; any other type uses the
            // building request.
            if (upgradeVO.BuildingVO.Token.ConstructionType == ConstructionType.Wall)
            {
                // Both requests carry the same three fields and the same lock condition; only the
                // command type and request class differ.
                SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.UpgradeWall,
                    new RequestUpgradeWallNetwork { AreaId = areaId, BuildingId = buildingId, DirectSkip = directSkip },
                    new LockConditionVO(GameLockBehaviourType.Lock));
            }
            else
            {
                SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.UpgradeBuilding,
                    new RequestUpgradeBuildingNetwork { AreaId = areaId, BuildingId = buildingId, DirectSkip = directSkip },
                    new LockConditionVO(GameLockBehaviourType.Lock));
            }
            // The dialog closes right after dispatching, before any server answer.
            RequestClose();
        }
    }
}
