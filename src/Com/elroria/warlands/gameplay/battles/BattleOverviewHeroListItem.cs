using com.elroria.warlands.uiSystem.events;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;
using DataWorldMapObjectStatusType = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType;

namespace com.elroria.warlands.gameplay.battles
{
	/// <summary>
	/// Row of a hero on the battle overview's heroes tab: portrait, name with owner and alliance,
	/// level, defence and loot, whether the hero is in a battle, and whether the own hero may
	/// attack it. The player button raises OnClickedPlayerInfo, the attack button
	/// OnClickedOverviewInfo, both with Id.
	/// </summary>
	public class BattleOverviewHeroListItem : MonoBehaviour
	{
		[SerializeField] private BattleHeroInfoItem info;
		[SerializeField] private Image heroImage;
		[SerializeField] private Text levelText;
		[SerializeField] private GameObject inBattleIndicator;
		[SerializeField] private Button attackButton;

		public int Id { get; set; }

		public event GenericEvent<int> OnClickedPlayerInfo;
		public event GenericEvent<int> OnClickedOverviewInfo;

		protected void OnDestroy()
		{
			OnClickedPlayerInfo = null;
			OnClickedOverviewInfo = null;
		}

		public void SetName(string heroName)
		{
			info.Name.text = heroName;
		}

		public void SetLevel(int level)
		{
			levelText.text = level.ToString();
		}

		public void SetDefend(float value)
		{
			info.DefendItem.Text.text = Localize.Number(value, 0, LocalizeRoundOption.Round);
		}

		public void SetLoot(float value)
		{
			info.LootItem.Text.text = Localize.Number(value, 0, LocalizeRoundOption.Round);
		}

		public void SetHeroPicture(Sprite sprite)
		{
			heroImage.sprite = sprite;
		}

		public void SetFactionPicture(Sprite sprite)
		{
			info.Faction.sprite = sprite;
		}

		public void SetStatus(DataWorldMapObjectStatusType status)
		{
			inBattleIndicator.SetActive(status == DataWorldMapObjectStatusType.ON_WORLD_MAP_BATTLE);
		}

		public void SetUserCanAttack(bool canAttack)
		{
			attackButton.interactable = canAttack;
		}

		public void UI_OnPlayerInfoClicked()
		{
			OnClickedPlayerInfo.Fire(Id);
		}

		public void UI_OnOverviewInfoClicked()
		{
			OnClickedOverviewInfo.Fire(Id);
		}
	}
}
