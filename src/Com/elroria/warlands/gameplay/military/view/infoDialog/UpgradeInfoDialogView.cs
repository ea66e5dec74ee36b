/*
 * Fills an upgrade info dialog for one military unit or tool from an UpgradeInfoDialogVO, then
 * shows one footer state. UpdateInfoDialog is the entry point: it fills the header, the duration
 * and skip-cost texts and two stat lists, and calls ShowFooter. ShowFooter picks a single footer
 * module in priority order: upgrade in progress, max level, locked, or upgrade buttons. When an
 * upgrade is running, a progress reader is stored and Update polls it every frame. The buttons
 * report back through the two public events.
 */
using Elroria.Core.Localization;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.tools.builder;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.gameplay.progressTracking.vos;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.military.view.infoDialog
{
	/// <summary>
	/// Relies on the base InfoDialogView for Title, statsList, statItemTemplate and the unit image,
	/// name, level and icon setters.
	/// </summary>
	public class UpgradeInfoDialogView : InfoDialogView
	{
		/// <summary>
		/// Carries the LevelId of the item being shown and which upgrade button was pressed.
		/// </summary>
		public event GenericEvent<int, UpgradeInfoDialogButtonType> UpgradeButtonClickEvent;
		public event GenericEvent InfoButtonClickEvent;

		[Header("Upgrade")]
		[SerializeField] private GameObject resourceStatsList;
		[SerializeField] private GameObject resourceStatItemTemplate;

		[SerializeField] private string UpgradeUnitsTitle = "recruitUpgrade_military_upgradeUnits_title";
		[SerializeField] private string UpgradeUnitBoostersTitle = "recruitUpgrade_military_upgradeUnitBoosters_title";

		[SerializeField] private UILocalizeText premiumSkipText;
		[SerializeField] private Text upgradeDurationText;

		[SerializeField] private GameObject upgradeButton;
		[SerializeField] private GameObject instantButton;

		[SerializeField] private GameObject lockedGO;
		[SerializeField] private GameObject upgradeGO;
		[SerializeField] private GameObject maxLevelGO;
		[SerializeField] private GameObject statsGO;

		[SerializeField] private UILocalizeText requirementsText;

		[SerializeField] private Text progressBarRemainingTime;
		[SerializeField] private Slider progressBar;

		private IProgressTrackingVOReader progressTrackingVOReader;

		private MilitaryItemVO currentMilitaryItemVO;

		/// <summary>
		/// Buff ids passed to the stat builder as its property filter, so only these buffs get stat
		/// rows.
		/// </summary>
		private readonly int[] allowedBuffIds = new int[5] { 101100005, 101100043, 101100044, 101100045, 101100166 };

		protected override void DialogAwake()
		{
			// Starts with every footer module hidden, because ShowFooter only switches modules on.
			// The templates are hidden so that only built copies appear.
			HideAllFooterModules();
			statItemTemplate.SetActive(false);
			resourceStatItemTemplate.SetActive(false);
		}

		public void UpdateInfoDialog(UpgradeInfoDialogVO infoDialogVO, UpgradeItemVO upgradeItemVO)
		{
			// Stored first because the click handlers and ShowProgressBar read it later.
			// NextMilitaryItemVO is dereferenced below, so it must be set even when the item is at
			// max level.
			currentMilitaryItemVO = infoDialogVO.CurrentMilitaryItemVO;

			SetTitle(infoDialogVO.MilitaryType);
			SetUnitImage(currentMilitaryItemVO);
			SetUnitName(infoDialogVO.CurrentMilitaryItemVO.Name);
			SetLevel(infoDialogVO.CurrentMilitaryItemVO.Level);
			SetIcon(infoDialogVO.CurrentMilitaryItemVO.UnitId);

			SetPremiumSkipText(infoDialogVO.NextMilitaryItemVO.LevelCosts);
			SetUpgradeDuration(infoDialogVO.UpgradeDuration);
			CreateStatItems(infoDialogVO.CurrentMilitaryItemVO.Buffs, infoDialogVO.NextMilitaryItemVO.Buffs);
			CreateRequirementStatItems(infoDialogVO.NextMilitaryItemVO.LevelCosts);

			ShowFooter(infoDialogVO, upgradeItemVO);
		}

		public void UpdateProgressBar(IProgressTrackingVOReader progressTrackingVOReader)
		{
			// Only stores the reader. Update picks it up on the next frame and keeps polling it
			// until another reader replaces it.
			this.progressTrackingVOReader = progressTrackingVOReader;
		}

		#region GUI METHODS

		public void UI_UpgradeButtonClicked()
		{
			// Sends LevelId, not UnitId, so the listener gets the level entry of the item
			// currently shown.
			UpgradeButtonClickEvent.Fire(currentMilitaryItemVO.LevelId, UpgradeInfoDialogButtonType.Upgrade);
		}

		public void UI_InstantUpgradeButtonClicked()
		{
			UpgradeButtonClickEvent.Fire(currentMilitaryItemVO.LevelId, UpgradeInfoDialogButtonType.InstantUpgrade);
		}

		public void UI_OnInfoButtonClicked()
		{
			InfoButtonClickEvent.Fire();
		}

		#endregion

		protected void Update()
		{
			// Stays idle until ShowProgressBar supplies a reader, so dialogs with no running
			// upgrade skip the per-frame work.
			if (progressTrackingVOReader != null)
			{
				progressBar.value = progressTrackingVOReader.Progress;
				progressBarRemainingTime.text = Localize.Duration(progressTrackingVOReader.RemainingSeconds, LocalizeDurationOptions.Short);
			}
		}

		private void HideAllFooterModules()
		{
			upgradeButton.SetActive(false);
			instantButton.SetActive(false);
			statsGO.SetActive(false);
			lockedGO.SetActive(false);
			upgradeGO.SetActive(false);
			maxLevelGO.SetActive(false);
		}

		#region Creation Methods

		private void CreateRequirementStatItems(List<CostVO> costs)
		{
			// Only costs of type "upgrading" become requirement rows. The skip cost is handled
			// apart in SetPremiumSkipText.
			var builder = new StatItemBuilder()
				.WithCosts(costs)
				.WithCostTypes(new string[1] { "upgrading" })
				.WithTemplate(resourceStatItemTemplate);

			// Copies are placed under resourceStatsList. Passing false to SetParent keeps them
			// from holding their old world position, so the list's layout places them.
			List<GameObject> items = builder.Create();

			for (int i = 0; i < items.Count; i++)
			{
				GameObject item = items[i];
				item.transform.SetParent(resourceStatsList.transform, false);
			}
		}

		private void CreateStatItems(List<BuffVO> currentBuffs, List<BuffVO> nextBuffs)
		{
			var builder = new StatItemBuilder()
				.WithBuffs(currentBuffs, nextBuffs)
				.WithPropertyIds(allowedBuffIds)
				.WithTemplate(statItemTemplate);

			List<GameObject> items = builder.Create();

			for (int i = 0; i < items.Count; i++)
			{
				GameObject item = items[i];
				item.transform.SetParent(statsList.transform, false);
			}
		}

		#endregion

		#region Layout Control

		private void SetTitle(MilitaryType militaryType)
		{
			// A MilitaryType other than Soldier or Tool leaves Title as it was.
			switch (militaryType)
			{
				case MilitaryType.Soldier:
					Title = Localize.Text(UpgradeUnitsTitle);
					break;

				case MilitaryType.Tool:
					Title = Localize.Text(UpgradeUnitBoostersTitle);
					break;
			}
		}

		private void ShowFooter(UpgradeInfoDialogVO infoDialogVO, UpgradeItemVO upgradeItemVO)
		{
			// The footer shows progress only if the running upgrade belongs to this exact unit.
			// Example: if an upgrade runs for unit 7 while unit 9 is shown, unitIsInUpgrade is
			// false and the max-level, locked or button checks apply instead.
			bool unitIsInUpgrade = upgradeItemVO != null && upgradeItemVO.CurrentUnitId == infoDialogVO.CurrentMilitaryItemVO.UnitId;
			if (unitIsInUpgrade)
			{
				ShowProgressBar(upgradeItemVO);
				instantButton.SetActive(true);
			}
			else
			{
				if (infoDialogVO.CurrentMilitaryItemVO.MaxLevelReached)
				{
					ShowMaxLevelReachedInfo(infoDialogVO.CurrentMilitaryItemVO.MilitaryType);
				}
				else
				{
					// Max level is checked before the building requirement, so an item at max
					// level never shows the locked state.
					if (!infoDialogVO.NextMilitaryItemVO.RequiredBuildingConstructed)
						ShowLockedImage(infoDialogVO);
					else
						ShowFooterButtonsAndStats(infoDialogVO.UpgradeDuration);
				}
			}
		}

		private void ShowProgressBar(UpgradeItemVO upgradeItemVO)
		{
			// Repeats the caller's check, so the method can also be called on its own without
			// error.
			if (upgradeItemVO != null && upgradeItemVO.CurrentUnitId == currentMilitaryItemVO.UnitId)
			{
				upgradeGO.SetActive(true);
				UpdateProgressBar(upgradeItemVO.ProgressTrackingReader);
			}
		}

		private void ShowMaxLevelReachedInfo(MilitaryType militaryType)
		{
			maxLevelGO.SetActive(true);

			// The index selects between two entries of the localized text, 0 for soldiers and 1
			// for tools. Other types keep the previous index.
			if (militaryType == MilitaryType.Soldier)
				requirementsText.Index = 0;
			else if (militaryType == MilitaryType.Tool)
				requirementsText.Index = 1;
		}

		private void ShowLockedImage(UpgradeInfoDialogVO infoDialogVO)
		{
			lockedGO.SetActive(true);

			if (infoDialogVO.CurrentMilitaryItemVO.MilitaryType == MilitaryType.Soldier)
				requirementsText.Index = 0;
			else if (infoDialogVO.CurrentMilitaryItemVO.MilitaryType == MilitaryType.Tool)
				requirementsText.Index = 1;

			// The required building level is passed under the "{LEVEL}" key, and the localized
			// text fills it in for that token.
			requirementsText.Hashtable = CreateBuildingRequiredHashTable(infoDialogVO.NextMilitaryItemVO.RequiredBuildingLevel);
		}

		private void ShowFooterButtonsAndStats(int upgradeDuration)
		{
			statsGO.SetActive(true);
			upgradeButton.SetActive(true);
			instantButton.SetActive(true);
		}

		private Hashtable CreateBuildingRequiredHashTable(int requiredBuildingLevel)
		{
			var result = new Hashtable();
			result.Add("{LEVEL}", requiredBuildingLevel);
			return result;
		}

		#endregion

		#region Setter Methods

		private void SetUpgradeDuration(int upgradeDuration)
		{
			upgradeDurationText.text = Localize.Duration(upgradeDuration, LocalizeDurationOptions.Short);
		}

		private void SetPremiumSkipText(List<CostVO> soldierLevelCosts)
		{
			// Scans all costs. If several have type "skipUpgradeDuration", the last one sets the
			// amount. If none do, the text keeps its earlier Hashtable.
			for (int i = 0; i < soldierLevelCosts.Count; i++)
			{
				CostVO cost = soldierLevelCosts[i];
				if (cost.CostType == "skipUpgradeDuration")
				{
					var ht = new Hashtable();
					ht.Add("{AMOUNT}", cost.Amount);
					premiumSkipText.Hashtable = ht;
				}
			}
		}

		#endregion
	}
}
