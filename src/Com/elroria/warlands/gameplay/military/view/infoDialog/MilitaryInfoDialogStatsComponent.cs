/*
 * Fills five stat labels from a military item's buffs, one property id per label, and shows each
 * row only when the item has that buff.
 */
namespace com.elroria.warlands.gameplay.military.view.infoDialog
{
	using com.elroria.warlands.gameplay.military.vos;
	using Elroria.Core.Localization;
	using UnityEngine;
	using UnityEngine.UI;

	public class MilitaryInfoDialogStatsComponent : MonoBehaviour
	{
		[SerializeField]
		private Text powerAmountText;

		[SerializeField]
		private Text healthAmountText;

		[SerializeField]
		private Text defenseAmountText;

		[SerializeField]
		private Text lootAmountText;

		[SerializeField]
		private Text reputationAmountText;

		public void SetContent(MilitaryItemVO contentVO)
		{
			SetStat(reputationAmountText, contentVO.GetBuff(101100166));
			SetStat(powerAmountText, contentVO.GetBuff(101100005));
			SetStat(defenseAmountText, contentVO.GetBuff(101100043));
			SetStat(healthAmountText, contentVO.GetBuff(101100044));
			SetStat(lootAmountText, contentVO.GetBuff(101100045));
		}

		/// <summary>
		/// Formats by ValueType, with "normal" as a plain number and "percent" as a percentage; any
		/// other type leaves the old text but still shows the row. Rows are toggled through the
		/// label's parent, so each Text sits under its own row object.
		/// </summary>
		private void SetStat(Text textField, BuffVO buff)
		{
			if (textField != null)
			{
				if (buff != null)
				{
					switch (buff.ValueType)
					{
						case "normal":
							textField.text = Localize.Number(buff.Value);
							break;

						case "percent":
							textField.text = Localize.Percentage(buff.Value);
							break;

						default:
							break;
					}

					textField.gameObject.transform.parent.gameObject.SetActive(true);
				}
				else
				{
					textField.gameObject.transform.parent.gameObject.SetActive(false);
				}
			}
		}
	}
}
