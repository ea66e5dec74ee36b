using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.hud.view.components
{
	/// <summary>
	/// Shows the emblem of a faction, chosen by the faction's array index (as FactionsModel gives
	/// it); an index without a sprite leaves the image as it is.
	/// </summary>
	public class HUDFactionComponent : MonoBehaviour
	{
		[SerializeField]
		private Image factionImage;

		[SerializeField]
		private Sprite[] factionSprites;

		public void UpdateFactionImage(int factionIndex)
		{
			if (factionImage == null || factionSprites == null || factionIndex < 0 || factionIndex >= factionSprites.Length)
			{
				return;
			}
			factionImage.sprite = factionSprites[factionIndex];
		}
	}
}
