using System.Collections.Generic;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.minuteSkips
{
    /// <summary>
    /// The remaining time of a construction and the player's minute skip items, one line each
    /// (name and amount); a skip button uses the item of its line.
    /// </summary>
    public class MinuteSkipDialogView : ADialogScreenView
    {
        [SerializeField]
        private Text remainingTimeText;

        [SerializeField]
        private Text skipItemsText;

        public event GenericEvent<int> SkipClicked;

        public void SetData(string remainingTime, IEnumerable<string> skipItemLines)
        {
            remainingTimeText.text = remainingTime;
            skipItemsText.text = string.Join("\n", skipItemLines);
        }

        public void UI_SkipClicked(int line)
        {
            SkipClicked.Fire(line);
        }
    }
}
