using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.happiness
{
	/// <summary>
	/// Fills a bar with the castle's happiness, given in percent (0 to 100).
	/// </summary>
	public class HappinessBarComponent : MonoBehaviour
	{
		[SerializeField]
		private Image fillImage;

		public void SetHappiness(float percent)
		{
			if (fillImage != null)
			{
				fillImage.fillAmount = Mathf.Clamp01(percent / 100f);
			}
		}
	}
}
