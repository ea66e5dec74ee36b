/*
 * Drives one entry of the military upgrade list: it holds a unit's current and next-level data and
 * fills the shared item UI from them. Initialize stores both value objects, names the GameObject
 * and any tutorial registry after the unit id, then passes the current one to the base
 * initialization. UpdateInfoText and UpdateLockImage refresh the status line and the lock overlay
 * from the stored value objects, so they must run after Initialize. The in-progress icon's active
 * state, set through SetUpgradeInProgressIconVisibility, also decides which status text
 * UpdateInfoText picks.
 */
using System.Collections;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.tools.builder;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.tutorial;
using com.elroria.warlands.uiWidgets;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.military.components
{
	public class UpgradeMilitaryItemComponent : MilitaryItemComponent
	{
		[SerializeField]
		private UILocalizeText upgradeInfo;

		[SerializeField]
		private Image upgradeInProgressIcon;

		private MilitaryItemVO currentMilitaryItemVO;

		private MilitaryItemVO nextMilitaryItemVO;

		/// <summary>
		/// Passed to StatItemBuilder.WithPropertyIds in CreateBuffs together with both buff lists
		/// when the stat rows are built.
		/// </summary>
		private readonly int[] allowedBuffIds = new int[3] { 101100005, 101100043, 101100044 };

		public MilitaryItemVO NextMilitaryItemVO => nextMilitaryItemVO;

		public void Initialize(MilitaryItemVO current, MilitaryItemVO next)
		{
			// Both value objects are stored before base.Initialize, so the overrides here, which
			// read them, find them set if the base calls them during initialization.
			currentMilitaryItemVO = current;
			nextMilitaryItemVO = next;
			ConfigureTutorialRegistry(current);
			base.transform.name = current.UnitId.ToString();
			base.Initialize(current);
		}

		public void SetUpgradeInProgressIconVisibility(bool visible)
		{
			upgradeInProgressIcon.gameObject.SetActive(visible);
		}

		/// <summary>
		/// Picks a text variant in order of precedence: an active in-progress icon wins, then max
		/// level (soldier or tool variant, with no placeholders), then an upgrade to the next level
		/// once its building exists, and otherwise the building-required variant. Example: with the
		/// icon active, current Level 3 and next Level 4, this gives Index 1 with {LEVEL}=3 and
		/// {LEVEL1}=4.
		/// </summary>
		public void UpdateInfoText()
		{
			if (upgradeInProgressIcon.gameObject.activeSelf)
			{
				upgradeInfo.Index = 1;
				upgradeInfo.Hashtable = CreateUpgradeInProgressHashTable();
				return;
			}
			if (currentMilitaryItemVO.MaxLevelReached)
			{
				if (currentMilitaryItemVO.MilitaryType == MilitaryType.Soldier)
				{
					upgradeInfo.Index = 2;
				}
				if (currentMilitaryItemVO.MilitaryType == MilitaryType.Tool)
				{
					upgradeInfo.Index = 3;
				}
				return;
			}
			if (nextMilitaryItemVO.RequiredBuildingConstructed)
			{
				upgradeInfo.Index = 0;
				upgradeInfo.Hashtable = CreateUpgradeToLevelHashTable();
				return;
			}
			if (nextMilitaryItemVO.MilitaryType == MilitaryType.Soldier)
			{
				upgradeInfo.Index = 4;
			}
			else if (nextMilitaryItemVO.MilitaryType == MilitaryType.Tool)
			{
				upgradeInfo.Index = 5;
			}
			upgradeInfo.Hashtable = CreateBuildingRequiredHashTable();
		}

		public void UpdateLockImage()
		{
			// The lock shows exactly when the next level's required building is not built yet.
			lockedImage.gameObject.SetActive(!nextMilitaryItemVO.RequiredBuildingConstructed);
		}

		protected override void SetInitialUnitAmount()
		{
			// Does nothing when no amount text is assigned.
			if (currentAmount != null)
			{
				currentAmount.text = Localize.Number(currentMilitaryItemVO.CurrentAmount, 0, LocalizeRoundOption.Round);
			}
		}

		protected override void CreateBuffs()
		{
			// Old rows are destroyed first so repeated calls do not stack duplicate rows; each row
			// is built from the current buffs next to the next-level buffs.
			DestroyBuffs();
			List<GameObject> list = new StatItemBuilder().WithBuffs(currentMilitaryItemVO.Buffs, nextMilitaryItemVO.Buffs).WithPropertyIds(allowedBuffIds).WithTemplate(statItemTemplate).Create();
			buffs = new List<GameObject>();
			for (int i = 0; i < list.Count; i++)
			{
				GameObject gameObject = list[i];
				// Passing false keeps the row's local layout values instead of preserving its
				// world position under the new parent.
				gameObject.transform.SetParent(statsList.transform, false);
				buffs.Add(gameObject);
			}
		}

		private void ConfigureTutorialRegistry(MilitaryItemVO militaryItemVO)
		{
			// The registry component is optional; without it, only the transform name carries the
			// unit id.
			ScreenTutorialRegistryComponent component = base.gameObject.GetComponent<ScreenTutorialRegistryComponent>();
			if (component != null)
			{
				component.Name = militaryItemVO.UnitId.ToString();
				component.SaveToModel();
			}
		}

		private Hashtable CreateBuildingRequiredHashTable()
		{
			return new Hashtable { 
			{
				"{LEVEL}",
				nextMilitaryItemVO.RequiredBuildingLevel
			} };
		}

		private Hashtable CreateUpgradeToLevelHashTable()
		{
			return new Hashtable { 
			{
				"{LEVEL}",
				nextMilitaryItemVO.Level
			} };
		}

		private Hashtable CreateUpgradeInProgressHashTable()
		{
			return new Hashtable
			{
				{
					"{LEVEL}",
					currentMilitaryItemVO.Level
				},
				{
					"{LEVEL1}",
					nextMilitaryItemVO.Level
				}
			};
		}
	}
}
