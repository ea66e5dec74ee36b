using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.signals.request;
using com.elroria.warlands.gameplay.player.controller;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.model;
using com.elroria.warlands.gameplay.progressTracking.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Elroria.Core.Localization;

namespace com.elroria.warlands.gameplay.location.view.UI.skip
{
    /// <summary>
    /// Opened when the player wants to upgrade, demolish, repair or build while the own area's
    /// construction runs: skipping it (the premium price of its remaining time, as the ring menu's
    /// hard skip) asks the server to finish it and then runs what the player wanted to do. Without
    /// a running construction the dialog closes.
    /// </summary>
    public class BuildingSkipDialogMediator : ADialogMediator<BuildingSkipDialogView, SkipBuildingProgressDialogPropertiesVO>
    {
        private const int PremiumCurrencyId = 101100000;

        [Inject]
        public ProgressTrackingModel ProgressTrackingModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public CostChecker CostChecker { private get; set; }

        [Inject]
        public SkipConstructionRequestSignal SkipConstructionRequestSignal { private get; set; }

        protected override void OnOpen()
        {
            View.SkipClicked += OnSkipClicked;
        }

        protected override void OnClose()
        {
            View.SkipClicked -= OnSkipClicked;
        }

        protected override void OnDialogPropertiesUpdate()
        {
            IProgressTrackingVOReader progress = GetProgress();
            if (progress == null)
            {
                RequestClose();
                return;
            }
            View.SetData(Localize.Duration(progress.RemainingSeconds, LocalizeDurationOptions.Short), CostChecker.CalculatePremiumSkipCost(progress.RemainingSeconds));
        }

        private IProgressTrackingVOReader GetProgress()
        {
            return ProgressTrackingModel.GetProgress(ProgressTrackingType.Building, GameEntityModelReader.OwnActiveArea.KingdomType);
        }

        private void OnSkipClicked()
        {
            IProgressTrackingVOReader progress = GetProgress();
            if (progress == null)
            {
                RequestClose();
                return;
            }
            CostChecker.Attempt(CostChecker.CalculatePremiumSkipCost(progress.RemainingSeconds), PremiumCurrencyId, new GenericEvent(SkipAndContinue));
        }

        private void SkipAndContinue()
        {
            SkipConstructionRequestSignal.Dispatch(GameEntityModelReader.OwnActiveArea.GameEntityToken.EntityId);
            RequestClose();
            if (CurrentProperties.OriginalAction != null)
            {
                CurrentProperties.OriginalAction();
            }
        }
    }
}
