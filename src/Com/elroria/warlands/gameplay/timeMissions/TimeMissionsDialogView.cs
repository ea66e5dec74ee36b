/*
 * Presents the missions dialog: a faction header with a live countdown to the event end, and three
 * category tiles whose clicks are relayed as one event tagged with the category. The mediator
 * calls SetupMainView, then SetupTimeMissionComponent per category. Each tile is set to a base
 * state, then to collect, in-progress, start or no-missions mode from its highlighted mission.
 */
using com.elroria.warlands.utils;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.uiSystem.events;
using System.Collections;
using UnityEngine.UI;
using System;
using UnityEngine;
using Elroria.Core.Localization;
using com.elroria.warlands.uiSystem;
using static Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork;
using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.timeMissions
{
    public class TimeMissionsDialogView : ADialogScreenView
    {
		//HEADER
		[Header ("HeaderElements")]
        [SerializeField]
		private UILocalizeText eventDescriptionText;
		[SerializeField]
		private Image factionLeaderImage;

		[SerializeField]
		private UILocalizeText eventRefreshTimerText;

		[SerializeField]
		private Sprite[] factionLeaderImages;

		[Header ("AdventureCategories")]
		[SerializeField]
		private TimeMissionsComponent dailyAdventureCategory;
		[SerializeField]
		private TimeMissionsComponent allianceAdventureCategory;
		[SerializeField]
		private TimeMissionsComponent vipAdventureCategory;



		public GenericEvent<TimeMissionCategory, bool> categoryClickedEvent;


		/// <summary>
		/// countDown holds the seconds to the event end at setup time; countDownCounter is what is
		/// left on the current frame.
		/// </summary>
		float countDown = 0;
		float countDownCounter = 0;

        protected override void DialogAwake()
        {
            base.DialogAwake();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
			// Stops the header countdown when the dialog is hidden; SetupMainView starts it again.
			StopAllCoroutines();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
			StopAllCoroutines();
        }

		public void SetupMainView(int factionIndex, DateTime endingDate)
		{
			eventDescriptionText.Index = factionIndex;
			// factionIndex drives both the description text variant and the sprite, so
			// factionLeaderImages needs an entry for each faction index.
			factionLeaderImage.sprite = factionLeaderImages[factionIndex];


			// Removing before adding keeps one subscription per tile even though SetupMainView
			// runs again on every mission update.
			dailyAdventureCategory.categoryClickedEvent -= DailyAdventureClicked;
			allianceAdventureCategory.categoryClickedEvent -= AllianceAdventureClicked;
			vipAdventureCategory.categoryClickedEvent -= VIPAdventureClicked;
			dailyAdventureCategory.categoryClickedEvent += DailyAdventureClicked;
			allianceAdventureCategory.categoryClickedEvent += AllianceAdventureClicked;
			vipAdventureCategory.categoryClickedEvent += VIPAdventureClicked;

			// Computed once against UTC; the coroutine then counts down by real time since startup
			// instead of rereading the clock.
			countDown = (float)(endingDate - DateTime.UtcNow).TotalSeconds;
			eventRefreshTimerText.Hashtable = new Hashtable ()
				{
					{ "{TIME}", Localize.Duration(countDown, LocalizeDurationOptions.Short) }
				};

			StopAllCoroutines ();
			StartCoroutine("CountDownTimer");


		}

		public void SetupTimeMissionComponent(TimeMissionCategory category, bool isLocked, TimeMissionVO highlightedTimeMission, int nMissions)
		{
			// Daily is the fallback, so any category other than Alliance or Vip drives the daily
			// tile.
			var categoryToChange = dailyAdventureCategory;

			switch (category)
			{
			case TimeMissionCategory.Alliance:
				categoryToChange = allianceAdventureCategory;
				break;

			case TimeMissionCategory.Vip:
				categoryToChange = vipAdventureCategory;
				break;
			}
			categoryToChange.SetUp (isLocked, nMissions);
			// Locked tiles and tiles without a highlighted mission always end in the no-missions
			// state. Statuses other than the three below leave the tile as SetUp left it.
			if (highlightedTimeMission == null || isLocked) {
				categoryToChange.SetUpTo0Missions ();
				return;
			}

			switch (highlightedTimeMission.Status)
			{
				case DataMissionStatusType.COLLECTABLE:
					categoryToChange.SetUpToCollect ();
				break;
				case DataMissionStatusType.IN_PROGRESS:
					categoryToChange.SetUpInProgress (highlightedTimeMission.StartDateTime, highlightedTimeMission.Duration);
				break;
				case DataMissionStatusType.ACCEPTABLE:
					categoryToChange.SetUpToStartNewOne ();
				break;

			}

		}

		//UI CALLS
		private void DailyAdventureClicked (bool locked)
		{
			categoryClickedEvent.Fire (TimeMissionCategory.Daily, locked);
		}

		private void AllianceAdventureClicked (bool locked)
		{
			categoryClickedEvent.Fire (TimeMissionCategory.Alliance, locked);
		}

		private void VIPAdventureClicked (bool locked)
		{
			categoryClickedEvent.Fire (TimeMissionCategory.Vip, locked);
		}


		//coroutine timer
		private IEnumerator CountDownTimer()
		{
			float countDownStart = TimeUtil.RealTimeSinceStartup;
			countDownCounter = countDown;
			// If countDown starts at zero or below, the body never runs and the label keeps the
			// value from SetupMainView. Otherwise the last pass writes a value at or below zero
			// and the loop stops.
			while (countDownCounter > 0)
			{
				countDownCounter = countDown - (TimeUtil.RealTimeSinceStartup - countDownStart);
				var durationText = Localize.Duration(countDownCounter, LocalizeDurationOptions.Short);
				eventRefreshTimerText.Hashtable = new Hashtable ()
				{
					{ "{TIME}", durationText }
				};

				yield return null;
			}
		}
		
    }

}
