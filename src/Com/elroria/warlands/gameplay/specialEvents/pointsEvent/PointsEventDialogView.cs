using System.Collections;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils;
using Elroria.Core.Localization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.specialEvents.pointsEvent
{
    /// <summary>
    /// The points event dialog ("PointsEventDialog"): the points gained so far against the points
    /// of the next reward step, and the time left of the event, counted down about once a second.
    /// </summary>
    public class PointsEventDialogView : ADialogScreenView
    {
        [SerializeField]
        private UILocalizeText pointsText;

        [SerializeField]
        private UILocalizeText timerText;

        private float endTimeStamp;

        public void SetPoints(int points, int nextStepPoints)
        {
            pointsText.Hashtable = new Hashtable { { "{POINTS}", Localize.Number(points) }, { "{TARGET}", Localize.Number(nextStepPoints) } };
        }

        public void SetRemainingTime(float remainingTime)
        {
            endTimeStamp = TimeUtil.RealTimeSinceStartup + remainingTime;
            StopAllCoroutines();
            StartCoroutine(UpdateTimer());
        }

        private IEnumerator UpdateTimer()
        {
            float remaining;
            while ((remaining = endTimeStamp - TimeUtil.RealTimeSinceStartup) > 0)
            {
                timerText.Hashtable = new Hashtable { { "{TIME}", Localize.Duration(remaining, LocalizeDurationOptions.Short) } };
                yield return new WaitForSeconds(1f);
            }
        }
    }
}
