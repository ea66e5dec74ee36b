using com.elroria.warlands.gameplay.dailyLoginBonus.consts;
using com.elroria.warlands.gameplay.rewards.components;
using com.elroria.warlands.uiWidgets;
using System.Collections;
using UnityEngine;

namespace com.elroria.warlands.gameplay.dailyLoginBonus.components
{
	/// <summary>
	/// Single reward and its related Daily Login Bonus info (highlights and such)
	/// </summary>
	public class DailyLoginBonusRewardComponent : GenericRewardComponent
	{
		#region Serialized Fields
		[SerializeField]
		protected UILocalizeText dayLocalizeText;

		[SerializeField]
		protected GameObject currentDayHighlight;

		[SerializeField]
		protected GameObject specialDayHighlight;

		[SerializeField]
		protected GameObject checkMark;
		#endregion

		#region Public Methods
		/// <summary>
		/// Setup Daily Login Bonus-specific data
		/// </summary>
		/// <param name="day">Numeric day represented by this</param>
		/// <param name="currentDay">Current day of the user in the daily login bonus</param>
		public void SetupDailyLoginData(int day, int currentDay)
		{
			// Replaces the text's hashtable so that {DAY} is filled with the number.
			Day = day;
			// Exactly one day in a set matches currentDay.
			IsCurrentDay = day == currentDay;
			// Multiples of 7, so with DaysPerWeek = 7, days 7, 14, 21 and 28 are special.
			IsSpecialDay = day % DailyLoginBonusConstants.DaysPerWeek == 0;
			// Days strictly before currentDay show as claimed; the current day does not.
			IsClaimed = day < currentDay;
		}
		#endregion

		#region Properties
		// Value of the day
		int Day
		{
			set
			{
				// The target text must be assigned in the inspector before setup runs.
				UILocalizeText myDayLocalizeText = dayLocalizeText;
				myDayLocalizeText.Hashtable = new Hashtable()
				{
					{ "{DAY}", value }
				};
			}
		}

		// Whether this is the current day (show highlight)
		bool IsCurrentDay
		{
			set
			{
				currentDayHighlight.SetActive(value);
			}
		}

		// Whether this is a special day (e.g. Sunday)
		bool IsSpecialDay
		{
			set
			{
				specialDayHighlight.SetActive(value);
			}
		}

		// Whether this day has been claimed
		bool IsClaimed
		{
			set
			{
				checkMark.SetActive(value);
			}
		}
		#endregion
	}
}
