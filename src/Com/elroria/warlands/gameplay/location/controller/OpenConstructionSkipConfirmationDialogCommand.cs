/*
 * A Strange command that handles a request to skip the running construction-type progress of an
 * area. If there is no progress data, it does nothing. If the area's stored gem count is at least
 * the remaining seconds, it dispatches the skip request at once. Otherwise it opens a confirmation
 * dialog whose skip button shows a gem cost from the shared formula. The skip button calls
 * CheckSkip, which hands the charge to CostChecker before skipping. targetAreaEntity is set in
 * Execute and read later by SkipProgress, which links the dialog callback to the chosen area.
 */
using System.Collections.Generic;
using Elroria.Core.Localization;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.configuration;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.signals.request;
using com.elroria.warlands.gameplay.player.controller;
using com.elroria.warlands.gameplay.progressTracking.vos;
using com.elroria.warlands.shared.formulas;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using com.elroria.warlands.uiWidgets.UIHelpers;
using Hashtable = System.Collections.Hashtable;
using Sprite = UnityEngine.Sprite;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.uiWidgets.enums;

namespace com.elroria.warlands.gameplay.location.controller
{
    public class OpenConstructionSkipConfirmationDialogCommand : global::strange.extensions.command.impl.Command
    {
        /// <summary>
        /// Sprite name looked up through SpriteProvider for the skip button icon.
        /// </summary>
        private const string IconName = "IcnSkipInstant";
        /// <summary>
        /// Placeholder in the localized second-line text; it is replaced by the gem amount.
        /// </summary>
        private const string AmountKey = "{AMOUNT}";
        /// <summary>
        /// Area property read with GetIntValue as the stored gem count.
        /// </summary>
        private const int GemsPropertyId = 101100064;
        /// <summary>
        /// Balancing property whose DefaultValue is fed into the skip-cost formula as the boost.
        /// </summary>
        private const int GemsBoostPropertyId = 101100062;
        /// <summary>
        /// Property ID passed to CostChecker.Attempt when the player pays for the skip.
        /// </summary>
        private const int SkipCostPropertyId = 101100000;
        /// <summary>
        /// Set in Execute and reused by SkipProgress, including when it runs later from the dialog
        /// button.
        /// </summary>
        private AreaEntity targetAreaEntity;

        [Inject]
        public IProgressTrackingVOReader ProgressTrackingVOReader { private get; set; }
        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }
        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }
        [Inject]
        public SkipConstructionRequestSignal SkipConstructionRequestSignal { private get; set; }
        [Inject]
        public OpenDialogSignal OpenDialogSignal { private get; set; }
        [Inject]
        public CostChecker CostChecker { private get; set; }

        public override void Execute()
        {
            // Without progress data there is nothing to skip, so no dialog opens and no request is
            // sent.
            if (ProgressTrackingVOReader == null) return;

            SkipConstructionDialogTextIdsVO vo = GameConfigurations.Instance.TextIdConfiguration.SkipConstructionDialogTextIdsVO;
            float remainigSeconds = ProgressTrackingVOReader.RemainingSeconds;
            targetAreaEntity = GameEntityModelReader.GetAreaForKingdomOrCurrent(ProgressTrackingVOReader.KingdomType);
            // Falls back to the player's own active area when no area matches the progress entry's
            // kingdom type.
            if(targetAreaEntity == null) targetAreaEntity = GameEntityModelReader.OwnActiveArea;
            float futureGemCount = targetAreaEntity.GetIntValue(GemsPropertyId);
            // The gem count is compared directly with the remaining seconds, and equality counts
            // as enough. For example, 600 gems against 300 seconds skips at once, with no dialog
            // and no CostChecker charge.
            if (futureGemCount >= remainigSeconds)
            {
                SkipProgress();
                return;
            }
            double gemBoost = BalancingXmlModel.GetPropertyItemVOById(GemsBoostPropertyId).DefaultValue;
            // This value only appears in the button text; the amount actually charged is computed
            // again in CheckSkip by CostChecker.
            int gemsNeeded = XmlFormulaImpl.buildingsHcSkipCost(remainigSeconds, gemBoost, futureGemCount);

            string titleId;
            string descriptionId;
            BuildingStatus progressType = targetAreaEntity.GetBuildingUnderConstruction().BuildingStatus;
            // Build, demolish and repair each get their own texts; any other status falls through
            // to the upgrade texts.
            switch (progressType)
            {
                case BuildingStatus.BuildInProgress:
                    titleId = vo.ConstructTitleId;
                    descriptionId = vo.ConstructDescId;
                    break;
                case BuildingStatus.DemolishInProgress:
                    titleId = vo.DemolishTitleId;
                    descriptionId = vo.DemolishDescId;
                    break;
                case BuildingStatus.RepairInProgress:
                    titleId = vo.RepairTitleId;
                    descriptionId = vo.RepairDescId;
                    break;
                default:
                    titleId = vo.UpgradeTitleId;
                    descriptionId = vo.UpgradeDescId;
                    break;
            }
            Sprite sprite = SpriteProvider.Instance.GetSprite(IconName);
            // Localizes the amount line, substituting gemsNeeded for the placeholder.
            string secondLineText = Localize.Text(vo.GemSkipAmountId, new Hashtable { { AmountKey, gemsNeeded } });

            // The cancel button has no action; the skip button runs CheckSkip rather than
            // SkipProgress directly.
            List<ConfirmationDialogButtonVO> buttons = new List<ConfirmationDialogButtonVO>
                                                           {
                                                               new ConfirmationDialogButtonVO(Localize.Text(vo.CancelId), null, true),
                                                               new TwoLineWIconConfirmationButtonVO(Localize.Text(vo.GemSkipTitleId), secondLineText, sprite, CheckSkip)
                                                           };
            ConfirmationDialogVO dialogVo = new ConfirmationDialogVO(Localize.Text(titleId), Localize.Text(descriptionId), buttons);
            // ForceForeground is the priority the dialog is dispatched with.
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "SkipConstruction"), dialogVo), DialogPriority.ForceForeground);
        }

        private void SkipProgress()
        {
            // The request carries only the area's entity ID, taken from the area chosen in
            // Execute.
            SkipConstructionRequestSignal.Dispatch(targetAreaEntity.GameEntityToken.EntityId);
        }

        /// <summary>
        /// Rechecks the remaining time when the button is clicked. If the data is gone or no time
        /// remains, it skips without charging. Otherwise it hands SkipProgress to
        /// CostChecker.Attempt as the event to run for the computed premium cost.
        /// </summary>
        private void CheckSkip()
        {
            if (ProgressTrackingVOReader != null && ProgressTrackingVOReader.RemainingSeconds > 0)
            {
                int premiumCost = CostChecker.CalculatePremiumSkipCost(ProgressTrackingVOReader.RemainingSeconds);
                CostChecker.Attempt(premiumCost, SkipCostPropertyId, new GenericEvent(SkipProgress));
            }
            else
            {
                SkipProgress();
            }
        }
    }
}
