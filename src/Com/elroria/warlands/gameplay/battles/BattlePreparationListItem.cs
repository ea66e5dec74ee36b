using System.Collections.Generic;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;
using DataEntityTypeType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DataEntityTypeType;

namespace com.elroria.warlands.gameplay.battles
{
	/// <summary>
	/// One main participant of a battle in the preparation dialog: portrait (hero skin, castle or
	/// dragon), player, hero and alliance names, level, fight power and, for the own participant,
	/// the tool tier toggles and the button to buy boosters. Changing a toggle raises
	/// OnToolsChanged with the participant's id and side.
	/// </summary>
	public class BattlePreparationListItem : MonoBehaviour
	{
		public event GenericEvent<int, BattlePreparationListItem, DataEntityTypeType, bool> OnToolsChanged;
		public event GenericEvent<int> OnPlayerInfo;
		public event GenericEvent<int> OnBuyBoostersButtonClicked;

		[SerializeField] private bool isAttacker;
		[SerializeField] private Image portrait;
		[SerializeField] private Sprite castleSprite;
		[SerializeField] private Sprite dragonSprite;
		[SerializeField] private Text playerNameText;
		[SerializeField] private Text heroNameText;
		[SerializeField] private Text allianceNameText;
		[SerializeField] private Text levelText;
		[SerializeField] private Text fightPowerText;
		[SerializeField] private Toggle[] toolToggles;
		[SerializeField] private GameObject ownElements;
		[SerializeField] private GameObject highlight;

		public int PlayerId { get; set; }

		public int ID { get; set; }

		public DataEntityTypeType EntityType { get; set; }

		public void RemoveAllToolListeners()
		{
			OnToolsChanged = null;
		}

		public void SetPlayerName(string playerName)
		{
			playerNameText.text = playerName;
		}

		public void SetHeroName(string heroName)
		{
			heroNameText.text = heroName;
		}

		public void SetAllianceName(string allianceName)
		{
			allianceNameText.text = allianceName;
		}

		public void SetLevel(int level)
		{
			levelText.text = level.ToString();
		}

		public void SetFightPower(int power)
		{
			fightPowerText.text = Localize.Number(power, 0, LocalizeRoundOption.Round);
		}

		public void SetHeroImage(int skinId)
		{
			portrait.sprite = Singleton<SpriteProvider>.Instance.GetSprite(skinId);
		}

		public void SetCastleImage()
		{
			portrait.sprite = castleSprite;
			heroNameText.text = string.Empty;
		}

		public void SetDragonImage()
		{
			portrait.sprite = dragonSprite;
		}

		/// <summary>
		/// One toggle per tool tier; settings beyond the toggles are ignored.
		/// </summary>
		public void SetTools(List<bool> toolSettings)
		{
			for (int i = 0; i < toolToggles.Length && i < toolSettings.Count; i++)
			{
				toolToggles[i].isOn = toolSettings[i];
			}
		}

		public List<bool> GetToolsConfiguration()
		{
			List<bool> settings = new List<bool>();
			for (int i = 0; i < toolToggles.Length; i++)
			{
				settings.Add(toolToggles[i].isOn);
			}
			return settings;
		}

		/// <summary>
		/// Only the own participant's tools and boosters can be changed.
		/// </summary>
		public void SetElementsVisibility(bool isOwn)
		{
			ownElements.SetActive(isOwn);
		}

		public void SetHighlight(bool isAllied)
		{
			highlight.SetActive(isAllied);
		}

		public void UI_OnToolToggled()
		{
			OnToolsChanged.Fire(ID, this, EntityType, isAttacker);
		}

		public void UI_OnPlayerInfoClicked()
		{
			OnPlayerInfo.Fire(PlayerId);
		}

		public void UI_OnBuyBoostersClicked()
		{
			OnBuyBoostersButtonClicked.Fire(ID);
		}
	}
}
