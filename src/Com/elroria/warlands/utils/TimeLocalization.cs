/*
 * Picks a localization key for how long ago something happened and passes it, with placeholder
 * values, to Localize.Text. The duration is truncated to whole minutes, hours and days. Weeks,
 * months and years are derived from days using 7, 30 and 365. The checks run from the smallest
 * unit upward, so the first matching threshold wins.
 */
using Elroria.Core.Localization;
using System;
using System.Collections;

namespace com.elroria.warlands.utils
{
	public static class TimeLocalization
	{
		private const int daysInAWeek = 7;
		private const int daysInAMonth = 30;
		private const int daysInAYear = 365;

		public static string LocalizePastDuration(TimeSpan timeDuration)
		{
		    var totalMinutes = (int)timeDuration.TotalMinutes;
			var totalHours = (int)timeDuration.TotalHours;
		    var totalDays = (int)timeDuration.TotalDays;


		    // Every key receives the same full set of placeholders, whichever key is chosen.
		    var parameter = new Hashtable
		                    {
		                        {"{HOURS}", totalHours.ToString()},
		                        {"{MINUTES}", totalMinutes.ToString()},
		                        {"{DAYS}", totalDays.ToString()},
		                        {"{WEEKS}", (totalDays / daysInAWeek).ToString()},
		                        {"{MONTHS}", (totalDays / daysInAMonth).ToString()},
		                        {"{YEARS}", (totalDays / daysInAYear).ToString()}
		                    };

			// This default is only returned when the duration is longer than 365 days.
			var stringKey = "general_time_years";
			// A negative duration also takes the just-now key. For example, 90 minutes gives
			// totalHours 1, so the single-hour key is used. 50 days gives the months key with
			// {MONTHS} set to 1.
			if (totalMinutes < 1)
			{
				stringKey = "general_time_justNow";
				return Localize.Text(stringKey, parameter);
			}

			if (totalMinutes == 1)
			{
				stringKey = "general_time_minute";
				return Localize.Text(stringKey, parameter);
			}

			if (totalHours < 1)
			{
				stringKey = "general_time_lessThan1Hour";
				return Localize.Text(stringKey, parameter);
			}

			if (totalHours == 1)
			{
				stringKey = "general_time_hour";
				return Localize.Text(stringKey, parameter);
			}

			if (totalDays < 1)
			{
				stringKey = "general_time_hours";
				return Localize.Text(stringKey, parameter);
			}

			if (totalDays == 1)
			{
				stringKey = "general_time_day";
				return Localize.Text(stringKey, parameter);
			}

			if (totalDays < daysInAWeek)
			{
				stringKey = "general_time_days";
				return Localize.Text(stringKey, parameter);
			}

			if (totalDays == daysInAWeek)
			{
				stringKey = "general_time_week";
				return Localize.Text(stringKey, parameter);
			}

			if (totalDays < daysInAMonth)
			{
				stringKey = "general_time_weeks";
				return Localize.Text(stringKey, parameter);
			}

			if (totalDays == daysInAMonth)
			{
				stringKey = "general_time_month";
				return Localize.Text(stringKey, parameter);
			}

			if (totalDays < daysInAYear)
			{
				stringKey = "general_time_months";
				return Localize.Text(stringKey, parameter);
			}

			if (totalDays == daysInAYear)
			{
				stringKey = "general_time_year";
				return Localize.Text(stringKey, parameter);
			}

			return Localize.Text(stringKey, parameter);
		}
	}
}
