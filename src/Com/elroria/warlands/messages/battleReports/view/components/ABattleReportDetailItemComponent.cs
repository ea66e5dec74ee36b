using com.elroria.warlands.uiSystem.events;
using UnityEngine;

namespace com.elroria.warlands.messages.battleReports.view.components
{
	/// <summary>
	/// A row of the detailed report that holds unit rows (a hero's or the castle's): its toggle
	/// shows or hides them, and ToggledExpansion lets the report lay its lists out again.
	/// </summary>
	public abstract class ABattleReportDetailItemComponent : MonoBehaviour
	{
		public GenericEvent ToggledExpansion { get; set; }

		protected bool isExpanded;

		/// <summary>
		/// Supported battles (several players on a side) start with the unit rows folded away.
		/// </summary>
		protected void SetExpanded(bool isSupported)
		{
			isExpanded = !isSupported;
		}

		public void UI_OnToggleExpansion()
		{
			isExpanded = !isExpanded;
			foreach (BattleReportDetailSoldierItemComponent soldier in GetComponentsInChildren<BattleReportDetailSoldierItemComponent>(true))
			{
				soldier.gameObject.SetActive(isExpanded);
			}
			foreach (BattleReportDetailToolItemComponent tool in GetComponentsInChildren<BattleReportDetailToolItemComponent>(true))
			{
				tool.gameObject.SetActive(isExpanded);
			}
			ToggledExpansion.Fire();
		}
	}
}
