using com.elroria.warlands.messages.battleReports.vo;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.messages.battleReports.view.components
{
	/// <summary>
	/// The defending castle's row of the detailed report: its owner, its health after the battle
	/// and, in a supported battle, folded-away unit rows.
	/// </summary>
	public class BattleReportDetailCastleItemComponent : ABattleReportDetailItemComponent
	{
		[SerializeField]
		private Text ownerNameText;
		[SerializeField]
		private Text healthText;

		public void SetUp(BattleReportPlayerVO owner, BattleReportCastleVO castle, bool isSupported)
		{
			SetExpanded(isSupported);
			ownerNameText.text = owner != null ? owner.Name : string.Empty;
			healthText.text = castle.Health.ToString();
		}
	}
}
