/*
 * Holds the text IDs for the building repair popup as a serializable value object that Unity shows
 * and stores inside an asset such as TextIdConfiguration. Each field starts with a default ID that
 * a saved asset value replaces.
 */
using System;
using com.elroria.warlands.utils.attributes;
using UnityEngine;

namespace com.elroria.warlands.configuration
{
	[Serializable]
	public class RepairDialogTextIdsVO
	{
		#region Repair Popup
		[LocalizedString]
		public string TitleId = "buildings_repair_repairBuilding_title";

		[LocalizedString]
		public string DescriptionId = "buildings_repair_repairBuilding_desc";
        
		[LocalizedString]
		public string CostTitleId = "buildings_infoDialog_requirements_title_mobile";


		[LocalizedString]
		public string RepairNormalId = "buildings_repair_repair_button";

		[LocalizedString]
		public string RepairInstantId = "buildings_repair_repairInstantly_button";

		/// <summary>
		/// Defaults to the same text ID as GemSkipAmountId in the skip dialog, so both dialogs show
		/// the same localized gem amount line.
		/// </summary>
		[LocalizedString]
		public string GemCostId = "event_pointsEvent_gems_desc";

		[LocalizedString]
		public string FreeCostId = "general_free";
		#endregion
	}
}
