using com.elroria.warlands.gameplay.gameEntity.entities;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.hud.view.components
{
	/// <summary>
	/// Shows a player's level and, where the prefab has a bar, the experience reached towards the
	/// next level.
	/// </summary>
	public class HUDLevelComponent : MonoBehaviour
	{
		[SerializeField]
		private Text levelText;

		[SerializeField]
		private Image experienceBar;

		public void SetPlayer(PlayerEntity player)
		{
			if (player == null)
			{
				return;
			}
			if (levelText != null)
			{
				levelText.text = player.GetLevel().ToString();
			}
			if (experienceBar != null)
			{
				experienceBar.fillAmount = player.GetRelativeExperience();
			}
		}
	}
}
