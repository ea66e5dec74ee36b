/*
 * Fills one hero row with the hero's name, its attack, defence, loot and level figures rounded to
 * whole numbers, and its skin and state sprites. It keeps the hero so that a click can report it
 * back. The kingdom icon is set by a separate call. SetContent has to run before any click,
 * because UI_OnClickItem fires ItemClickedEvent with whichever hero was stored last.
 */
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.gameplay.kingdoms.tools;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.utils;
using com.elroria.warlands.uiWidgets.UIHelpers;
using Elroria.Core.Localization;

namespace Assets.Source.com.elroria.warlands.gameplay.player.view
{
	public class PlayerInfoHeroListItem : MonoBehaviour
	{
		[SerializeField]
		private Text heroNameText;
		[SerializeField]
		private Text attackText;
		[SerializeField]
		private Text defenceText;
		[SerializeField]
		private Text lootText;
		[SerializeField]
		private Text levelText;
		[SerializeField]
		private Image heroImage;
		[SerializeField]
		private Image stateImage;

		[Header("Kingdom")]
		[SerializeField]
		private Image kingdomImage;
		/// <summary>
		/// Maps a KingdomType to its sprite when SetKingdomIcon is called.
		/// </summary>
		[SerializeField]
		private KingdomIconType kingdomIconSprite;
		/// <summary>
		/// Null until SetContent runs; UI_OnClickItem passes it on unchanged.
		/// </summary>
		private HeroInfoVO hero;

        public event GenericEvent<HeroInfoVO> ItemClickedEvent;

		public void SetContent(HeroInfoVO hero)
		{
			this.hero = hero;
			this.heroNameText.text = hero.Name;
			this.attackText.text = Localize.Number(hero.TotalStrength, 0, LocalizeRoundOption.Round);
			this.defenceText.text = Localize.Number(hero.TotalDefense, 0, LocalizeRoundOption.Round);
			// Shows loot as held over capacity, with each side rounded to a whole number: held
			// 1200 and capacity 5000 become the two formatted numbers joined by a slash.
			this.lootText.text = Localize.Number(hero.TotalLootHeld, 0, LocalizeRoundOption.Round) + "/" + Localize.Number(hero.TotalLootCapacity, 0, LocalizeRoundOption.Round);
			this.levelText.text = Localize.Number(hero.Level, 0, LocalizeRoundOption.Round);

			// The portrait comes from the shared SpriteProvider and is keyed by the hero's skin
			// id, not the hero id.
			this.heroImage.sprite = Singleton<SpriteProvider>.Instance.GetSprite(hero.Skin.Id);

			this.stateImage.sprite = HeroStateIconHelper.GetSprite(hero.State);
		}

		public void SetKingdomIcon(KingdomType kingdomType)
		{
			// Kept apart from SetContent, so the caller has to supply the kingdom for each row
			// itself.
			kingdomImage.sprite = kingdomIconSprite.GetSprite(kingdomType);
		}

        public void UI_OnClickItem()
        {
            ItemClickedEvent.Fire(hero);
        }
	}
}
