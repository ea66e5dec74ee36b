/*
 * The panel's target is the placed building's transform and its confirm state comes from the
 * properties; OnPanelOpen subscribes to the view's two button events and OnClose removes them
 * after the base close. Both buttons end the same way, so the placement signal's boolean is the
 * only thing that tells confirm from cancel.
 */
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.utils;

namespace com.elroria.warlands.gameplay.location.view.UI.placment
{
    /// <summary>
    /// Follows the building being placed; confirming places it (the castle then buys it), cancelling
    /// drops it. Either way the panel closes.
    /// </summary>
    public class BuildingPlacmentPanelMediator : AObjectFollowingPanelMediator<BuildingPlacmentPanelView, BuildingPlacementUIPropertyVO>
    {
        [Inject]
        public ConfirmBuildingPlacementSignal ConfirmBuildingPlacementSignal { private get; set; }

        protected override void OnPanelOpen()
        {
            View.ConfirmClicked += OnConfirmClicked;
            View.CancelClicked += OnCancelClicked;
        }

        protected override void OnClose()
        {
            base.OnClose();
            View.ConfirmClicked -= OnConfirmClicked;
            View.CancelClicked -= OnCancelClicked;
        }

        protected override void OnPropertiesUpdate()
        {
            // A missing game object gives the view a null target instead of dereferencing it.
            View.SetTarget(CurrentProperties.BuildingGameObject != null ? CurrentProperties.BuildingGameObject.transform : null);
            View.SetValidPosition(CurrentProperties.IsValidPosition);
        }

        private void OnConfirmClicked()
        {
            // The close is requested before the signal goes out, on both buttons.
            RequestClose();
            ConfirmBuildingPlacementSignal.Dispatch(true);
        }

        private void OnCancelClicked()
        {
            RequestClose();
            ConfirmBuildingPlacementSignal.Dispatch(false);
        }
    }
}
