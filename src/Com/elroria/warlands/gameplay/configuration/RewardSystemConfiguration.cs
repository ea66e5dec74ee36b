/*
 * Keeps the text IDs the reward system uses to name rewards. An editable array maps XML IDs to
 * replacement text IDs, and separate IDs cover hero XP packages, unit names with levels and unit
 * booster names with levels. A set of time skip IDs provides the singular and plural unit words
 * for minutes, hours and days, plus wording for skip amounts. Every value is read through a plain
 * getter, apart from the overrides array, which is a public field.
 */
using System;
using com.elroria.warlands.gameplay.location.components;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.attributes;
using UnityEngine;

namespace com.elroria.warlands.gameplay.configuration
{
	/// <summary>
	/// Reward System configuration, currently puts Text IDs for resource name overrides.
	/// </summary>
	[Serializable]
	public class RewardSystemConfiguration : ScriptableObject
	{
		#region Inner classes
		/// <summary>
		/// A serializable dictionary type with int keys and string values, built on
		/// ASerializableDictionary.
		/// </summary>
		[Serializable]
		public class RewardLocaOverrides : ASerializableDictionary<int, string>{}
		#endregion

		#region Member
		[Header("XML ID -> Name Overrides")]
		[SerializeField]
		public XmlLocaOverrideVO[] LocaOverrides;

		[SerializeField]
		[LocalizedString]
		string heroXpPackageTextID = "event_pointsEvent_heroXpAmount_desc";

		[SerializeField]
		[LocalizedString]
		string unitNameLevelTextID = "general_unitNameLevel";

		[SerializeField]
		[LocalizedString]
		string unitBoosterNameLevelTextID = "general_unitBoosterNameLevel";

		/// <summary>
		/// Unlike the fields above, these are private and carry no SerializeField, so Unity does
		/// not serialize them. Each getter therefore returns the default written here.
		/// </summary>
		[Header("Minute Skips")]
		[LocalizedString]
		string skipMinuteID = "skip_infoDialog_minute_desc";

		[LocalizedString]
		string skipMinutesID = "skip_infoDialog_minutes_desc";

		[LocalizedString]
		string skipHourID = "skip_infoDialog_hour_desc";

		[LocalizedString]
		string skipHoursID = "skip_infoDialog_hours_desc";

		[LocalizedString]
		string skipDayID = "skip_infoDialog_day_desc";

		[LocalizedString]
		string skipDaysID = "skip_infoDialog_days_desc";

		/// <summary>
		/// These amount IDs are separate from the unit words above, with one per unit plus a
		/// general time skip amount.
		/// </summary>
		[LocalizedString]
		string skipMinutesAmountID = "skip_timeSkip_minutes_desc";

		[LocalizedString]
		string skipHoursAmountID = "skip_timeSkip_hours_desc";

		[LocalizedString]
		string skipDaysAmountID = "skip_timeSkip_days_desc";

		[LocalizedString]
		string skipTimeAmountID = "skip_timeSkip_timeSkipAmount_desc";
		#endregion

		#region Properties
		public string HeroXpPackageTextID {
			get
			{
				return this.heroXpPackageTextID;
			}
		}

		public string UnitNameLevelTextID {
			get
			{
				return this.unitNameLevelTextID;
			}
		}

		public string UnitBoosterNameLevelTextID {
			get
			{
				return this.unitBoosterNameLevelTextID;
			}
		}

		public string SkipMinuteID {
			get {
				return this.skipMinuteID;
			}
		}

		public string SkipMinutesID {
			get {
				return this.skipMinutesID;
			}
		}

		public string SkipHourID {
			get {
				return this.skipHourID;
			}
		}

		public string SkipHoursID {
			get {
				return this.skipHoursID;
			}
		}

		public string SkipDayID {
			get {
				return this.skipDayID;
			}
		}

		public string SkipDaysID {
			get {
				return this.skipDaysID;
			}
		}

		public string SkipMinutesAmountID {
			get {
				return this.skipMinutesAmountID;
			}
		}

		public string SkipHoursAmountID {
			get {
				return this.skipHoursAmountID;
			}
		}

		public string SkipDaysAmountID {
			get {
				return this.skipDaysAmountID;
			}
		}

		public string SkipTimeAmountID {
			get {
				return this.skipTimeAmountID;
			}
		}
		#endregion
	}
}
