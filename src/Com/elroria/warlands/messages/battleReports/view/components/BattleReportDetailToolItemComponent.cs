using com.elroria.warlands.messages.battleReports.vo;
using com.elroria.warlands.uiWidgets.UIHelpers;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.messages.battleReports.view.components
{
	/// <summary>
	/// A tool's row: how many were brought and how many were left after the battle.
	/// </summary>
	public class BattleReportDetailToolItemComponent : MonoBehaviour
	{
		[SerializeField]
		private Image toolIcon;
		[SerializeField]
		private Text nameText;
		[SerializeField]
		private Text preAmountText;
		[SerializeField]
		private Text postAmountText;

		public void SetUp(BattleReportUnitVO tool)
		{
			toolIcon.sprite = SpriteProvider.Instance.GetSprite(tool.IconName);
			nameText.text = tool.Name;
			preAmountText.text = tool.PreAmount.ToString();
			postAmountText.text = tool.PostAmount.ToString();
		}
	}
}
