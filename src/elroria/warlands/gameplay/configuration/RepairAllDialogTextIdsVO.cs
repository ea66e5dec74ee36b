/*
 * Holds the cancel, OK, title and description text IDs for the repair all dialog. Its namespace
 * has no com prefix, which is why TextIdConfiguration imports it separately.
 */
using System;
using com.elroria.warlands.utils.attributes;
using UnityEngine;

namespace elroria.warlands.gameplay.configuration
{
	[Serializable]
	public class RepairAllDialogTextIdsVO
	{
		[LocalizedString]
		public string CancelId = "general_cancel_button";

		[LocalizedString]
		public string OkId = "general_ok_button";

		[LocalizedString]
		public string Title = "general_buildings_repairAll_title";

		[LocalizedString]
		public string Description = "general_buildings_repairAll_desc";
	}
}
