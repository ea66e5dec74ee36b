/*
 * Renders one military unit level in the info dialog: title, navigation buttons, preview sprite
 * and tier, buff stat rows, recruiting costs and a soldier- or tool-specific panel. SetContent is
 * the entry point and runs these steps in order, then asks a child UIItemList to reposition.
 * Previous/next clicks go out through NavigationButtonClicked for the mediator to handle.
 * CurrentLevelId, set by the mediator, is what SaveState persists. Cost rows are pooled across
 * calls, while stat rows are rebuilt each time.
 */
namespace com.elroria.warlands.gameplay.military.view.infoDialog
{
	using com.elroria.warlands.assetprovider;
	using com.elroria.warlands.fileLoading.delegates;
	using com.elroria.warlands.gameplay.military.components;
	using com.elroria.warlands.gameplay.military.enums;
	using com.elroria.warlands.gameplay.military.tools.builder;
	using com.elroria.warlands.gameplay.military.tools.provider;
	using com.elroria.warlands.gameplay.military.vos;
	using com.elroria.warlands.uiSystem;
	using com.elroria.warlands.uiSystem.events;
	using com.elroria.warlands.uiWidgets;
	using com.elroria.warlands.uiWidgets.UIHelpers;
	using com.elroria.warlands.utils;
	using com.elroria.warlands.utils.extensionMethods;
	using Elroria.Core.Localization;
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.UI;

	public class MilitaryInfoDialogView : ADialogScreenView
	{
		/// <summary>
		/// Key shared with the mediator's RestoreState to store and read back the shown level id.
		/// </summary>
		public const string CurrentLevelIdStateId = "CurrentLevelId";

		[Header("Navigation")]
		[SerializeField]
		private Button previousButton;

		[SerializeField]
		private Button nextButton;

		[SerializeField]
		private Image unitImage;

		[Header("Preview")]
		[SerializeField]
		private Image tierIcon;

		[SerializeField]
		private UILocalizeText levelAmountText;

		[Header("Stats")]
		[SerializeField]
		protected GameObject statItemTemplate;

		[SerializeField]
		protected GameObject statsList;

		[SerializeField]
		private Text flavorText;

		[Header("Costs")]
		[SerializeField]
		private StatItemComponent costItemTemplate;

		[Header("SoldierInfo")]
		[SerializeField]
		private GameObject soldierInfoGO;

		[SerializeField]
		private Image soldierTypeIcon;

		[SerializeField]
		private Text soldierTypeText;

		[SerializeField]
		private Image soldierAtkBonusIcon;

		[SerializeField]
		private Text soldierAtkBonusText;

		[SerializeField]
		private Image soldierDefBonusIcon;

		[SerializeField]
		private Text soldierDefBonusText;

		[SerializeField]
		private Image soldierStrongAgainstIcon;

		[SerializeField]
		private Text soldierStrongAgainstText;

		[SerializeField]
		private Image soldierWeakAgainstIcon;

		[SerializeField]
		private Text soldierWeakAgainstText;

		[Header("ToolInfo")]
		[SerializeField]
		private GameObject toolInfoGO;

		[SerializeField]
		private Image toolAtkDefTypeIcon;

		[SerializeField]
		private Text toolAtkDefTypeText;

		[SerializeField]
		private Image toolTypeIcon;

		[SerializeField]
		private Text toolTypeText;

		public event GenericEvent<bool> NavigationButtonClicked;

		public int CurrentLevelId { get; set; }

		/// <summary>
		/// costItemPool holds rows free for reuse during one UpdateUnitCosts pass; allCostItems
		/// holds every row ever created and refills the pool.
		/// </summary>
		private readonly List<GameObject> costItemPool = new List<GameObject>();
		private readonly List<GameObject> allCostItems = new List<GameObject>();

		protected override void DialogAwake()
		{
			// The template stays hidden; only its clones are shown as cost rows.
			costItemTemplate.gameObject.SetActive(false);
		}

		public override ScreenViewState SaveState()
		{
			return new ScreenViewState().AddIntState(CurrentLevelIdStateId, CurrentLevelId);
		}

		public void SetContent(MilitaryItemVO contentVO, MilitaryInfoDialogSoldierBonusVO soldierInfo)
		{
			Title = Localize.Text(contentVO.Name);

			UpdateNavigationButtons(contentVO);

			UpdateUnitPreview(contentVO);

			UpdateUnitStats(contentVO);
			UpdateUnitCosts(contentVO);

			UpdateUnitTypeInformation(contentVO, soldierInfo);

			// Runs last so any child UIItemList lays out the rows added above.
			var stats = GetComponentInChildren<UIItemList>();
			if (stats != null)
			{
				stats.RepositionNow(false);
			}
		}

		private void UpdateNavigationButtons(MilitaryItemVO contentVO)
		{
			// Level 1 has no previous step and a maxed unit no next one, so the matching button is
			// hidden.
			previousButton.gameObject.SetActive(contentVO.Level != 1);
			nextButton.gameObject.SetActive(!contentVO.MaxLevelReached);
		}

		public void UI_OnNavigationClick(bool isNext)
		{
			this.NavigationButtonClicked.Fire(isNext);
		}

		private void UpdateUnitPreview(MilitaryItemVO contentVO)
		{
			var fileName = MilitaryFilenameProvider.GetFilename(contentVO.MilitaryType, contentVO.Name, contentVO.FactionName, false);
			AssetProvider.Instance.GetAsset<Sprite>(fileName, this.UnitImageLoaded);

			levelAmountText.Hashtable = new Hashtable { { "{LEVEL}", Localize.Number(contentVO.Level) } };

			tierIcon.sprite = Singleton<SpriteProvider>.Instance.GetSprite(contentVO.UnitId);
		}

		private void UnitImageLoaded(Sprite asset)
		{
			unitImage.sprite = asset;
		}

		private void UpdateUnitStats(MilitaryItemVO contentVO)
		{
			// Stat rows are not pooled: old ones are destroyed and a fresh set is built from the
			// buffs each time.
			statsList.transform.DestroyAllChildren();

			var statsBuilder = new StatItemBuilder();
			var statItems = statsBuilder.WithBuffs(contentVO.Buffs)
										.WithTemplate(statItemTemplate)
										.Create();

			for (var i = 0; i < statItems.Count; ++i)
			{
				var item = statItems[i];
				item.transform.SetParent(this.statsList.transform, false);
			}
		}

		private void UpdateUnitCosts(MilitaryItemVO contentVO)
		{
			// Every existing row goes back into the pool hidden, so rows left from a unit with
			// more costs stay invisible. After a unit with four cost rows, a unit with two reuses
			// two and leaves two inactive.
			costItemPool.Clear();
			foreach (var costItem in allCostItems)
			{
				costItemPool.Add(costItem);
				costItem.SetActive(false);
			}

			// Only costs of type "recruiting" are listed; the property id picks the icon and, as a
			// string, serves as the label key.
			foreach (var cost in contentVO.Costs)
			{
				if (cost.CostType == "recruiting")
				{
					CreateCostItem(cost.PropertyID, cost.Amount, cost.PropertyID.ToString());
				}
			}

			// A cooldown buff, if present, adds one more row after the recruiting costs.
			var recruitingCooldownBuff = contentVO.GetBuff(101100072);
			if (recruitingCooldownBuff != null)
			{
				CreateCostItem(recruitingCooldownBuff.PropertyID, recruitingCooldownBuff.Value, recruitingCooldownBuff.PropertyID.ToString());
			}

			// The time row is formatted as a short duration rather than a number, and soldiers use
			// a different label key from other types.
			if (contentVO.RecruitmentTime > 0)
				CreateCostItem(1, contentVO.RecruitmentTime, Localize.Text(contentVO.MilitaryType == MilitaryType.Soldier ? "666_tooltip" : "general_productionTime"), true);
		}

		private void CreateCostItem(int spriteId, float amount, string labelText, bool isTime = false)
		{
			var item = this.costItemPool.Pop();

			// A new clone is made only when the pool yields no live object; it is parented beside
			// the template and tracked in allCostItems for reuse.
			if (!item)
			{
				item = Instantiate(this.costItemTemplate.gameObject);
				item.transform.SetParent(this.costItemTemplate.transform.parent, false);
				this.allCostItems.Add(item);
			}

			item.SetActive(true);

			var statItem = item.GetComponent<StatItemComponent>();
			statItem.LabelText.text = Localize.Text(labelText);
			statItem.InitialAmount = amount;
			statItem.Amount.text = isTime ? Localize.Duration(amount, LocalizeDurationOptions.Short) : Localize.Number(amount);
			statItem.Icon.sprite = Singleton<SpriteProvider>.Instance.GetSprite(spriteId);
		}

		private void UpdateUnitTypeInformation(MilitaryItemVO contentVO, MilitaryInfoDialogSoldierBonusVO soldierInfo)
		{
			// For soldiers or tools exactly one panel is visible; for any other type both are
			// hidden.
			soldierInfoGO.SetActive(contentVO.MilitaryType == MilitaryType.Soldier);
			toolInfoGO.SetActive(contentVO.MilitaryType == MilitaryType.Tool);

			Image unitTypeIcon = null;
			Text unitTypeText = null;
			if (contentVO.MilitaryType == MilitaryType.Soldier)
			{
				unitTypeIcon = soldierTypeIcon;
				unitTypeText = soldierTypeText;

				soldierAtkBonusIcon.sprite = Singleton<SpriteProvider>.Instance.GetSprite(soldierInfo.AttackUpgradeTile);
				// The bonus is scaled by 100 for the {AMOUNT} placeholder, so a buff value of 0.15
				// reads as 15. The tile name found by the mediator selects the localization key.
				soldierAtkBonusText.text = Localize.Text("battleSystem_tileBonus_" + soldierInfo.AttackUpgradeTileName + "_desc_mobile", new Hashtable() { { "{AMOUNT}", soldierInfo.AttackUpgrade * 100 } });
				soldierDefBonusIcon.sprite = Singleton<SpriteProvider>.Instance.GetSprite(soldierInfo.DefenseUpgradeTile);
				soldierDefBonusText.text = Localize.Text("battleSystem_tileBonus_" + soldierInfo.DefenseUpgradeTileName + "_desc_mobile", new Hashtable() { { "{AMOUNT}", soldierInfo.DefenseUpgrade * 100 } });

				soldierStrongAgainstIcon.sprite = Singleton<SpriteProvider>.Instance.GetSprite("Id" + contentVO.StrongAgainstItem.RegimentTypeID);
				soldierStrongAgainstText.text = Localize.Text(contentVO.StrongAgainstItem.RegimentTypeName);

				soldierWeakAgainstIcon.sprite = Singleton<SpriteProvider>.Instance.GetSprite("Id" + contentVO.WeakAgainstItem.RegimentTypeID);
				soldierWeakAgainstText.text = Localize.Text(contentVO.WeakAgainstItem.RegimentTypeName);
			}
			else if (contentVO.MilitaryType == MilitaryType.Tool)
			{
				unitTypeIcon = toolTypeIcon;
				unitTypeText = toolTypeText;

				// "attack" shows the icon for 101100005 and any other fight type the one for
				// 101100043, the ids the mediator matches for attack and defense upgrades.
				toolAtkDefTypeIcon.sprite = Singleton<SpriteProvider>.Instance.GetSprite(contentVO.ToolFightType == "attack" ? 101100005 : 101100043);
				toolAtkDefTypeText.text = Localize.Text("" + (contentVO.ToolFightType == "attack" ? "general_attack" : "defense_tools"));
			}

			// Shared tail: the icon and text picked in the branch above get the regiment icon and
			// name plus the tier in parentheses.
			unitTypeIcon.sprite = Singleton<SpriteProvider>.Instance.GetSprite("Id" + contentVO.RegimentTypeId);
			unitTypeText.text = Localize.Text(contentVO.RegimentTypeName) + "(" + Localize.Text("general_gradeAmount", new Hashtable() { { "{AMOUNT}", (contentVO.Tier) } }) + ")";
		}

	}
}
