using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.location.view.UI.skip
{
    /// <summary>
    /// Tells that a construction is running: its remaining time and the premium price of finishing
    /// it at once; the skip button pays that and goes on with what the player wanted to do.
    /// </summary>
    public class BuildingSkipDialogView : ADialogScreenView
    {
        [SerializeField]
        private Text remainingTimeText;

        [SerializeField]
        private Text skipCostText;

        public event GenericEvent SkipClicked;

        public void SetData(string remainingTime, int skipCost)
        {
            remainingTimeText.text = remainingTime;
            skipCostText.text = skipCost.ToString();
        }

        public void UI_SkipClicked()
        {
            SkipClicked.Fire();
        }
    }
}
