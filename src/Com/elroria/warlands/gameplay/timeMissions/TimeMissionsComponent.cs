/*
 * Renders one mission category tile: a locked overlay, a description holding the mission count,
 * and a progress bar whose text and fill depend on which setup method the dialog view calls. The
 * in-progress state starts a per-frame coroutine that fills the bar from the start time. The other
 * states, and disabling or destroying the object, stop all coroutines.
 */
using System.Collections;
using Elroria.Core.Localization;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using com.elroria.warlands.uiWidgets;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.timeMissions
{
    public class TimeMissionsComponent : MonoBehaviour
    {
		[SerializeField]
		private UILocalizeText missionDescription;
		[SerializeField]
		private GameObject lockedObject;

		[SerializeField]
		private Slider progressBar;

		[SerializeField]
		private UILocalizeText progressBarText;

		[SerializeField]
		private GameObject collectEffect;

		private bool amLocked = false;

		public GenericEvent<bool> categoryClickedEvent;

		private DateTime startTime;

		private void OnDestroy()
		{
			StopAllCoroutines();
		}

		private void OnDisable()
		{
			StopAllCoroutines();
		}

		public void SetUp(bool isLocked, int nMissions)
		{
			amLocked = isLocked;
			lockedObject.SetActive(isLocked);
			// The bar is shown here when locked; the dialog view then calls SetUpTo0Missions for
			// locked tiles, which hides it again.
			progressBar.gameObject.SetActive(isLocked);
			missionDescription.Index = (isLocked) ? 1 : 0;
			missionDescription.Hashtable = new Hashtable ()
				{
					{ "{AMOUNT}", nMissions }
				};
		}

		public void SetUpInProgress(DateTime startDate, float timeToComplete)
		{
			collectEffect.SetActive (false);
			progressBar.gameObject.SetActive (true);
			startTime = startDate;

			// Despite its name this holds the time elapsed since startDate. The bar fills with it
			// and the label shows what is left, e.g. 3600 to complete with 600 elapsed shows 3000
			// seconds.
			float timeRemaining = TimeUtil.RealTimeSinceDate(startTime);

			progressBarText.Index = 0;
			progressBarText.Hashtable = new Hashtable ()
			{
				{ "{TIME}", Localize.Duration(timeToComplete-timeRemaining, LocalizeDurationOptions.Short) }
			};

			progressBar.maxValue = timeToComplete;
			progressBar.value = timeRemaining;

			// Runs until the bar fills or until StopAllCoroutines in another setup method,
			// OnDisable or OnDestroy ends it.
			StartCoroutine("CountDownTimer");
		}

		public void SetUpToCollect()
		{
			progressBarText.Index = 1;
			progressBar.gameObject.SetActive (true);
			progressBar.value = progressBar.maxValue;
			StopAllCoroutines ();
			collectEffect.SetActive (true);
		}

		public void SetUpTo0Missions()
		{
			progressBarText.Index = 2;
			progressBar.gameObject.SetActive (false);
			StopAllCoroutines ();
			collectEffect.SetActive (false);
		}

		public void SetUpToStartNewOne()
		{
			progressBar.gameObject.SetActive (false);
			StopAllCoroutines ();
			collectEffect.SetActive (false);
		}


		//coroutine timer
		private IEnumerator CountDownTimer()
		{
			float timeRemaining = progressBar.maxValue - progressBar.value;
			// Slider clamps its value to maxValue, so once the elapsed time reaches the total the
			// remaining time becomes zero and the loop ends. The tile then stays as it is until
			// SetUpToCollect is called.
			while (timeRemaining > 0)
			{
				progressBar.value = TimeUtil.RealTimeSinceDate(startTime);
				timeRemaining = progressBar.maxValue - progressBar.value;

				progressBarText.Hashtable = new Hashtable ()
				{
					{ "{TIME}", Localize.Duration(timeRemaining, LocalizeDurationOptions.Short) }
				};


				yield return null;
			}
		}

		//UI CALLS

		public void UI_OnClick ()
		{
			categoryClickedEvent.Fire (amLocked);
		}
    }
}
