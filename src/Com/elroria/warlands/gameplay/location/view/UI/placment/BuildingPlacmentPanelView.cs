using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.location.view.UI.placment
{
    /// <summary>
    /// The panel over a building being placed: confirm (usable only where it may stand) and cancel.
    /// </summary>
    public class BuildingPlacmentPanelView : AObjectFollowingPanelView
    {
        [SerializeField]
        private Button confirmButton;

        public event GenericEvent ConfirmClicked;

        public event GenericEvent CancelClicked;

        public void SetValidPosition(bool isValidPosition)
        {
            confirmButton.interactable = isValidPosition;
        }

        public void UI_ConfirmClicked()
        {
            if (confirmButton.interactable)
            {
                ConfirmClicked.Fire();
            }
        }

        public void UI_CancelClicked()
        {
            CancelClicked.Fire();
        }
    }
}
