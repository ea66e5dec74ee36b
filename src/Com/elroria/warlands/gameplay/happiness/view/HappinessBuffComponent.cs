using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.happiness.view
{
	/// <summary>
	/// One entry of the happiness dialog's effect list: icon, description and the coloured value.
	/// </summary>
	public class HappinessBuffComponent : MonoBehaviour
	{
		[SerializeField]
		private Image iconImage;

		[SerializeField]
		private Text descriptionText;

		[SerializeField]
		private Text valueText;

		public void SetValues(Sprite icon, string description, string value)
		{
			iconImage.sprite = icon;
			descriptionText.text = description;
			valueText.text = value;
		}
	}
}
