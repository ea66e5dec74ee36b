using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.messages.battleReports.vo;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.messages.battleReports.view.components
{
	/// <summary>
	/// A hero's row of the detailed report: portrait, name, level, attack and defence, and in a
	/// supported battle the name of the player who led the hero.
	/// </summary>
	public class BattleReportDetailHeroItemComponent : ABattleReportDetailItemComponent
	{
		[SerializeField]
		private Image heroImage;
		[SerializeField]
		private Text heroNameText;
		[SerializeField]
		private Text playerNameText;
		[SerializeField]
		private Text levelText;
		[SerializeField]
		private Text attackText;
		[SerializeField]
		private Text defenseText;

		public void SetUp(BattleReportPlayerVO player, BattleReportHeroVO hero, bool isSupported, KingdomType kingdomType)
		{
			SetExpanded(isSupported);
			heroImage.sprite = SpriteProvider.Instance.GetSprite(hero.Skin);
			heroNameText.text = hero.Name;
			playerNameText.text = player.Name;
			playerNameText.gameObject.SetActive(isSupported);
			levelText.text = hero.Level.ToString();
			attackText.text = hero.Attack.ToString();
			defenseText.text = hero.Defense.ToString();
		}
	}
}
