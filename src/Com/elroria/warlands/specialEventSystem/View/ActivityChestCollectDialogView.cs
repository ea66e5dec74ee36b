/*
 * Keeps the end time stamp from SetChest and redraws from it. SetChest draws at once; after that,
 * Update redraws each time more than a second of unscaled time has built up. UpdateTimer compares
 * the stamp with TimeUtil.RealTimeSinceStartup, so the stamp must be on that clock.
 */
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.activityChest;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.specialEventSystem.View
{
    /// <summary>
    /// Shows the open activity chest: how long until it can be collected (counted down about once
    /// a second), or that it is ready; its collect button asks for the chest.
    /// </summary>
    public class ActivityChestCollectDialogView : ADialogScreenView
    {
        [SerializeField] private Text timerText;
        [SerializeField] private GameObject readyState;

        private float endTimeStamp;
        private float timePassed;

        public ActivityChestXmlNodeVo Chest { get; private set; }

        public event GenericEvent CollectClicked;

        public void SetChest(ActivityChestXmlNodeVo chest, float chestEndTimeStamp)
        {
            Chest = chest;
            endTimeStamp = chestEndTimeStamp;
            UpdateTimer();
        }

        public void UI_OnCollectClicked()
        {
            CollectClicked.Fire();
        }

        private void Update()
        {
            // Unscaled time keeps the countdown moving even when the time scale is changed, for
            // example set to zero.
            timePassed += Time.unscaledDeltaTime;
            if (timePassed > 1f)
            {
                // Resetting to zero drops the time beyond one second, so ticks come a little more
                // than a second apart.
                timePassed = 0f;
                UpdateTimer();
            }
        }

        private void UpdateTimer()
        {
            // Example: with a stamp of 100 and a clock of 40, 60 seconds remain and the timer
            // shows. From a clock of 100 on, the timer hides and its text is emptied.
            float remaining = endTimeStamp - TimeUtil.RealTimeSinceStartup;
            if (timerText != null)
            {
                timerText.gameObject.SetActive(remaining > 0);
                timerText.text = remaining > 0 ? Localize.Duration(remaining, LocalizeDurationOptions.Short) : string.Empty;
            }

            if (readyState != null)
            {
                // With no chest and the time passed, neither the timer nor the ready state shows.
                readyState.SetActive(Chest != null && remaining <= 0);
            }
        }
    }
}
