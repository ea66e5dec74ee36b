using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.location.vos;

namespace com.elroria.warlands.commons.view.dialog.vos
{
	/// <summary>
	/// The extra content of a "not enough resources" confirmation: the costs (times the multiplier)
	/// under a text, next to the resources held (null when only the needed costs are shown).
	/// </summary>
	public class ConfirmationDialogResourcesVO
	{
		public ConfirmationDialogResourcesVO(List<ICostXMLNodeVO> costs, string text, float costMultiplier, ResourcesVO availableResources)
		{
			Costs = costs;
			Text = text;
			CostMultiplier = costMultiplier;
			AvailableResources = availableResources;
		}

		public List<ICostXMLNodeVO> Costs { get; private set; }
		public string Text { get; private set; }
		public float CostMultiplier { get; private set; }
		public ResourcesVO AvailableResources { get; private set; }
	}
}
