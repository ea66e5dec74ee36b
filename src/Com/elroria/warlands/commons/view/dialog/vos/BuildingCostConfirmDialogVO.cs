using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.costs;

namespace com.elroria.warlands.commons.view.dialog.vos
{
	/// <summary>
	/// Confirmation that also lists costs (or refunds) of a building action under a title.
	/// </summary>
	public class BuildingCostConfirmDialogVO : ConfirmationDialogVO
	{
		public BuildingCostConfirmDialogVO(string title, string description, List<ConfirmationDialogButtonVO> buttons, List<CostEntryVO> costs, string costTitle)
			: base(title, description, buttons)
		{
			Costs = costs;
			CostTitle = costTitle;
		}

		public List<CostEntryVO> Costs { get; private set; }
		public string CostTitle { get; private set; }
	}
}
