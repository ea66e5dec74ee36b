/*
 * A Strange command that opens a confirmation dialog for demolishing the injected building. The
 * dialog lists refund costs, scaled by a balancing multiplier, and a localized demolish duration.
 * That duration comes from the building's build duration times a second multiplier. Confirming
 * sends a DemolishBuilding server message for that building in the player's own active area, with
 * a lock condition attached; cancelling does nothing.
 */
using System.Collections.Generic;
using Elroria.Core.Localization;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.costs;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using com.elroria.warlands.uiWidgets.UIHelpers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Area;
using Sprite = UnityEngine.Sprite;
using com.elroria.warlands.uiWidgets.enums;

namespace com.elroria.warlands.gameplay.location.controller
{
    public class OpenDemolishDialogCommand : global::strange.extensions.command.impl.Command
    {
        /// <summary>
        /// Localization keys for the dialog title, description, cost header and both buttons.
        /// </summary>
        private const string TitleId = "construct_demolish_demolish_title";
        private const string DescriptionId = "construct_demolish_demolish_desc";
        private const string CostTitleId = "buildings_demolish_refunds_title";
        private const string CancelId = "general_cancel_button";
        private const string OkId = "general_confirm_button";
        /// <summary>
        /// Balancing property whose DefaultValue scales the refund costs shown in the dialog.
        /// </summary>
        private const int DemolishRefundPropertyId = 101100037;
        /// <summary>
        /// Balancing property whose DefaultValue scales the build duration into the demolish
        /// duration.
        /// </summary>
        private const int DemolishDurationRefundPropertyId = 101100036;

        [Inject]
        public IBasicBuildingVO BuildingVO { private get; set; }
        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }
        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }
        [Inject]
        public BuildingWidgetsVOFactory BuildingWidgetsVOFactory { private get; set; }
        [Inject]
        public OpenDialogSignal OpenDialogSignal { private get; set; }
        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        public override void Execute()
        {
            string titleTxt = Localize.Text(TitleId);
            string descriptionTxt = Localize.Text(DescriptionId);
            string costTitleTxt = Localize.Text(CostTitleId);
            // The balancing value is cast down to float before it is passed to the cost factory.
            float demolisionRefundMultiplier = (float) BalancingXmlModel.GetPropertyItemVOById(DemolishRefundPropertyId).DefaultValue;
            // For example, a BuildDuration of 3600 with a multiplier of 0.5 passes 1800 to the
            // duration calculator.
            string demolisionTime = GetDemolisionTime(BuildingVO.XmlNode.BuildDuration);
            Sprite icon = SpriteProvider.Instance.GetSprite(SpriteProviderType.IcnDemolish);

            GenericEvent onOkClicked = new GenericEvent(SendDemolishRequest);
            // The refund multiplier is applied inside the factory to the building's XML costs; the
            // result fills the dialog's cost list.
            List<CostEntryVO> costs = BuildingWidgetsVOFactory.GetCosts(BuildingVO.XmlNode, false, demolisionRefundMultiplier);
            List<ConfirmationDialogButtonVO> buttons = new List<ConfirmationDialogButtonVO>
                                                           {
                                                               new ConfirmationDialogButtonVO(Localize.Text(CancelId), null, true),
                                                               new TwoLineWIconConfirmationButtonVO(Localize.Text(OkId), demolisionTime, icon, onOkClicked)
                                                           };
            BuildingCostConfirmDialogVO dialogVo = new BuildingCostConfirmDialogVO(titleTxt, descriptionTxt, buttons, costs, costTitleTxt);
            // The ScreenIdentifier pairs the generic ConfirmationDialog screen with a
            // "DemolishDialog" variant, opened at ForceForeground priority.
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "DemolishDialog"), dialogVo), DialogPriority.ForceForeground);
        }

        /// <summary>
        /// Runs only from the OK button. The request targets OwnActiveArea and the building's ID,
        /// and the Lock condition goes with the message.
        /// </summary>
        private void SendDemolishRequest()
        {
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.DemolishBuilding, new RequestDemolishBuildingNetwork() { AreaId = GameEntityModelReader.OwnActiveArea.GameEntityToken.EntityId, BuildingId = BuildingVO.ID }, new LockConditionVO(GameLockBehaviourType.Lock));
        }

        /// <summary>
        /// The local variable holds the already multiplied duration, not the multiplier. The
        /// duration calculator receives ActiveArea, while the demolish request uses OwnActiveArea.
        /// </summary>
        private string GetDemolisionTime(int originalDuration)
        {
            float demolisionRefundDurationMultiplier = (float) BalancingXmlModel.GetPropertyItemVOById(DemolishDurationRefundPropertyId).DefaultValue * originalDuration;
            return ConstructionDuractionCalculator.GetLocalizedCalculateBuildingDuration(GameEntityModelReader.ActiveArea, demolisionRefundDurationMultiplier);
        }
    }
}
