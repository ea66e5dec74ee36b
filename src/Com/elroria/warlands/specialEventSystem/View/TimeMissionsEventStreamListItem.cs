/*
 * Shows the time missions entry in the event stream, with a countdown timer and a count of
 * available missions. Init sets the title, hides the status and alliance icons, and installs the
 * placeholder tables for the timer and the description. SetEndTimeStamp and SetNMissionsAvailable
 * then fill them in. Update refreshes the countdown about once per second.
 */
using UnityEngine;
using System.Collections;
using System;

using Elroria.Core.Localization;
using com.elroria.warlands.specialEventSystem.enums;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils;
using com.elroria.warlands.specialEventSystem.View;

namespace com.elroria.warlands.specialEventSystem.View
{
    public class TimeMissionsEventStreamListItem : EventStreamListItem
    {
		[SerializeField]
		private UILocalizeText localizedTimer;

		private Hashtable timerHashtable;

        protected override float SortingTimeStamp
        {
            // The lowest possible float, so in the base class's ordering this entry always
            // compares below every timed entry.
            get { return float.MinValue; }
        }

		public void Init(TimeMissionsSpecialEventSetup setup)
		{
			CategoryType = setup.CategoryType;
			Name = setup.EventName;
			title.Active = true;
			SetTitle(setup.TitleTextId);

			portait.StatusIcon.gameObject.SetActive(false);
			IsAllianceIconVisible = false;
			descriptionText.Index = 0;
			descriptionText.gameObject.SetActive(true);

			// Kept as a field because Update writes the formatted time into this same table, which
			// localizedTimer reads when its text is refreshed.
			timerHashtable = new Hashtable {
				{ "{TIME}", 0 }
			};
			descriptionText.Hashtable = new Hashtable () {
				{ "{AMOUNT}", 0 }
			};
			localizedTimer.Hashtable = timerHashtable;
		}

		protected override void Update()
		{
            timePassed += Time.unscaledDeltaTime;
            // Uses unscaled delta time, so the countdown keeps running even when the game's time
            // scale is changed.
            if (timePassed > 1f)
            {
                timePassed = 0;
                // The end timestamp must use the same clock as TimeUtil.RealTimeSinceStartup. For
                // example, an end of 100 at a current time of 40 shows a 60-second duration. Once
                // the value reaches zero, the text stays at its last value.
                remainingTime = TimeStamp - TimeUtil.RealTimeSinceStartup;
                if (remainingTime > 0)
                {
					timerHashtable["{TIME}"] = Localize.Duration(remainingTime, LocalizeDurationOptions.Short);
					localizedTimer.UpdateText();
                }
            }
		}

		public void SetEndTimeStamp(float timeStamp)
		{
			TimeStamp = timeStamp;
		}

		public void SetNMissionsAvailable(int nMissions)
		{
			// Formats the count with zero decimals, rounded, before refreshing the description.
			descriptionText.Hashtable["{AMOUNT}"] = Localize.Number(nMissions, 0, LocalizeRoundOption.Round);
			descriptionText.UpdateText();
		}

		public override void UI_ButtonPressed ()
		{
			base.UI_ButtonPressed ();
		}
    }
}
