using com.elroria.warlands.uiWidgets.UIHelpers;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.messages.battleReports.view.components
{
	/// <summary>
	/// One entry of the spoils of war: an icon on a background of its kind (honor 0, hero XP 1,
	/// resources 2, fear 3) and the amount, in the negative colour when it is a loss.
	/// </summary>
	public class BattleReportSpoilsItemComponent : MonoBehaviour
	{
		private const int ResourceBackgroundIndex = 2;

		[SerializeField]
		private Image icon;
		[SerializeField]
		private Image background;
		[SerializeField]
		private Sprite[] backgroundSprites;
		[SerializeField]
		private Text amountText;

		public void SetUp(Sprite sprite, int backgroundIndex, int amount, Color defaultTextColor, Color negativeTextColor)
		{
			icon.sprite = sprite;
			if (backgroundIndex < backgroundSprites.Length)
			{
				background.sprite = backgroundSprites[backgroundIndex];
			}
			amountText.text = Localize.Number(amount, 0, LocalizeRoundOption.Round);
			amountText.color = amount < 0 ? negativeTextColor : defaultTextColor;
		}

		public void SetUpForResource(int resourceItemId, int amount, Color defaultTextColor, Color negativeTextColor)
		{
			SetUp(SpriteProvider.Instance.GetSprite(resourceItemId), ResourceBackgroundIndex, amount, defaultTextColor, negativeTextColor);
		}
	}
}
