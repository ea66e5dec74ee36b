/*
 * Groups the text IDs for the instant skip dialog into one serializable object that
 * TextIdConfiguration embeds. A shared cancel button ID and the gem skip title and amount IDs come
 * first. They are followed by a title and description ID for each of four actions: upgrade,
 * construct, repair and demolish. Each initializer is only a default that a saved asset value
 * replaces.
 */
using System;
using com.elroria.warlands.utils.attributes;
using UnityEngine;

namespace com.elroria.warlands.configuration
{
	[Serializable]
	public class SkipConstructionDialogTextIdsVO
	{
		#region Skip Dialog
		[LocalizedString]
		public string CancelId = "general_cancel_button";

		[LocalizedString]
		public string GemSkipTitleId = "general_instant";
        
		[LocalizedString]
		public string GemSkipAmountId = "event_pointsEvent_gems_desc";

		/// <summary>
		/// Title and description IDs come in pairs per action, so a caller picks one pair according
		/// to the action being skipped.
		/// </summary>
		[LocalizedString]
		public string UpgradeTitleId = "skip_instant_upgrade_title_mobile";

		[LocalizedString]
		public string UpgradeDescId = "skip_instant_upgradeBuilding_desc_mobile";

		[LocalizedString]
		public string ConstructTitleId = "skip_instant_construct_title_mobile";

		[LocalizedString]
		public string ConstructDescId = "skip_instant_constructBuilding_desc_mobile";

		[LocalizedString]
		public string RepairTitleId = "skip_instant_repair_title_mobile";

		[LocalizedString]
		public string RepairDescId = "skip_instant_repairBuilding_desc_mobile";

		[LocalizedString]
		public string DemolishTitleId = "skip_instant_demolish_title_mobile";

		[LocalizedString]
		public string DemolishDescId = "skip_instant_demolishBuilding_desc_mobile";
		#endregion

	}
}
