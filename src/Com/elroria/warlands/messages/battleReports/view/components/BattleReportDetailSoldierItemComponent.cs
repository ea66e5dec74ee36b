using com.elroria.warlands.messages.battleReports.vo;
using com.elroria.warlands.uiWidgets.UIHelpers;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.messages.battleReports.view.components
{
	/// <summary>
	/// A soldier type's row: how many went in, how many were lost (in the negative colour) and,
	/// with a hospital, how many were wounded.
	/// </summary>
	public class BattleReportDetailSoldierItemComponent : MonoBehaviour
	{
		[SerializeField]
		private Image unitIcon;
		[SerializeField]
		private Text nameText;
		[SerializeField]
		private Text preAmountText;
		[SerializeField]
		private Text lostAmountText;
		[SerializeField]
		private Text woundedAmountText;

		public void SetUp(BattleReportUnitVO soldier, Color defaultTextColor, Color negativeTextColor, bool hospitalIsBuilt)
		{
			unitIcon.sprite = SpriteProvider.Instance.GetSprite(soldier.IconName);
			nameText.text = soldier.Name;
			preAmountText.text = soldier.PreAmount.ToString();

			int lost = soldier.PostAmount - soldier.PreAmount;
			lostAmountText.text = lost.ToString();
			lostAmountText.color = lost < 0 ? negativeTextColor : defaultTextColor;

			woundedAmountText.text = soldier.WoundedAmount.ToString();
			woundedAmountText.gameObject.SetActive(hospitalIsBuilt);
		}
	}
}
