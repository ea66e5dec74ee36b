/*
 * Supplies the soldier-specific rules for assigning units to a hero: the item mask, how many
 * soldiers of each type fit within the hero's soldier capacity, and two sort orders, one for
 * display and one by power for transfers. Capacity is measured with the same type id passed to
 * GetMask. Power comes from two buff values on the player's current level node for each soldier.
 */
namespace com.elroria.warlands.gameplay.heroes
{
	using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldierlevels;
	using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers;
	using com.elroria.warlands.gameplay.gameEntity.entities;
	using com.elroria.warlands.gameplay.military.enums;
	using com.elroria.warlands.uiSystem;
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	public class HeroDialogSoldiersMediator : AHeroDialogAssignmentMediator<HeroDialogSoldiersTabView>
	{
		private const string NPCBalancingItemName = "militia_tier0_npc";

		public HeroDialogSoldiersMediator()
		{
		}

		protected override void SetItemTypeXMLMask()
		{
			this.itemTypeXMLMask = this.BalancingXmlModel.GetMask(100100004);
		}

		/// <summary>
		/// Caps the soldiers taken from the active area by the hero's free room, filling items in
		/// list order. It returns the resulting total on the hero per item. It also mutates
		/// itemIDs, removing items with no stock or that arrive when no room is left, so the
		/// returned list lines up with what remains. The loop runs over a copy so those removals
		/// don't shift indices. Example: capacity 100 with 60 already assigned gives room 40. Item
		/// A with 30 in the area and 5 on the hero yields 35, leaving room 10. Item B with 25 in
		/// the area is capped to 10 plus its count on the hero, and later items are removed.
		/// </summary>
		protected override List<int> GetItemAmountToAssignToHero(List<int> itemIDs)
		{
			HeroEntity hero = this.GameEntityModelReader.GetHero(this.View.HeroID);
			float freeRoom = hero.StatSoldierCapacity - hero.UnitCount(100100004);
			int[] array = new int[itemIDs.Count];
			itemIDs.CopyTo(array);
			List<int> list = new List<int>();
			for (int i = 0; i < array.Length; i++)
			{
				float amount = this.GameEntityModelReader.OwnActiveArea.GetIntValue(array[i]);
				if (amount == 0f || freeRoom == 0f)
				{
					itemIDs.Remove(array[i]);
				}
				else
				{
					if (freeRoom <= amount)
					{
						amount = freeRoom;
					}
					freeRoom -= amount;
					amount += hero.GetIntValue(array[i]);
					list.Add(Mathf.RoundToInt(amount));
				}
			}
			return list;
		}

		/// <summary>
		/// Single-item version with no sharing of room: if area stock plus soldiers already on the
		/// hero exceeds capacity, the stock is cut to the remaining room. The hero's own count of
		/// this item is then added. A non-positive result is reported as -1.
		/// </summary>
		protected override int GetItemAmountToAssignToHero(int itemID)
		{
			int intValue = this.GameEntityModelReader.OwnActiveArea.GetIntValue(itemID);
			HeroEntity hero = this.GameEntityModelReader.GetHero(this.View.HeroID);
			int totalOnHero = intValue + hero.UnitCount(100100004);
			if (totalOnHero > hero.StatSoldierCapacity)
			{
				intValue = hero.StatSoldierCapacity - hero.UnitCount(100100004);
			}
			int amount = intValue + hero.GetIntValue(itemID);
			if (amount <= 0)
			{
				return -1;
			}
			return amount;
		}

		protected override int CompareItems(int itemAId, int itemBId)
		{
			return this.CompareSoldiers(itemAId, itemBId);
		}

		protected override int CompareItemsByPower(int itemAId, int itemBId)
		{
			return this.CompareSoldiersForTransfering(itemAId, itemBId);
		}

		/// <summary>
		/// Display order, ascending: militia comes before everything else. Within one tier the
		/// regiments are ordered 115100002, then 115100001, then 115100000. Otherwise the lower
		/// tier comes first.
		/// </summary>
		private int CompareSoldiers(int soldierIdA, int soldierIdB)
		{
			SoldierItemXmlNodeVo soldierA = this.BalancingXmlModel.GetItemVO<SoldierItemXmlNodeVo>(soldierIdA);
			SoldierItemXmlNodeVo soldierB = this.BalancingXmlModel.GetItemVO<SoldierItemXmlNodeVo>(soldierIdB);
			if (soldierA.Name.Equals("militia"))
			{
				return soldierB.Name.Equals("militia") ? 0 : -1;
			}
			if (soldierB.Name.Equals("militia"))
			{
				return 1;
			}
			if (soldierA.Tier == soldierB.Tier)
			{
				if (soldierA.RegimentTypeID == soldierB.RegimentTypeID)
				{
					return 0;
				}
				switch (soldierA.RegimentTypeID)
				{
				case 115100002:
					return -1;
				case 115100001:
					return soldierB.RegimentTypeID == 115100002 ? 1 : -1;
				case 115100000:
					return 1;
				}
			}
			if (soldierA.Tier <= soldierB.Tier)
			{
				return -1;
			}
			return 1;
		}

		/// <summary>
		/// Transfer order: weaker soldiers come first by attack power. On equal power with the same
		/// tier, militia leads and the regiment order is the reverse of CompareSoldiers. Remaining
		/// ties are settled by ascending tier. If either soldier has no level node, the pair counts
		/// as equal.
		/// </summary>
		private int CompareSoldiersForTransfering(int soldierIdA, int soldierIdB)
		{
			SoldierItemXmlNodeVo soldierA = this.BalancingXmlModel.GetItemVO<SoldierItemXmlNodeVo>(soldierIdA);
			SoldierLevelItemXmlNodeVo soldierLevelA = this.GetSoldierLevelItemNodeVO(soldierA);
			SoldierItemXmlNodeVo soldierB = this.BalancingXmlModel.GetItemVO<SoldierItemXmlNodeVo>(soldierIdB);
			SoldierLevelItemXmlNodeVo soldierLevelB = this.GetSoldierLevelItemNodeVO(soldierB);
			if (soldierLevelA == null || soldierLevelB == null)
			{
				return 0;
			}
			float soldierAttackPower = HeroDialogSoldiersMediator.GetSoldierAttackPower(soldierLevelA);
			float soldierAttackPower2 = HeroDialogSoldiersMediator.GetSoldierAttackPower(soldierLevelB);
			if (soldierAttackPower == soldierAttackPower2)
			{
				if (soldierA.Tier == soldierB.Tier)
				{
					if (soldierA.RegimentTypeID == soldierB.RegimentTypeID)
					{
						return 0;
					}
					if (soldierA.Name.Equals("militia"))
					{
						return -1;
					}
					if (soldierB.Name.Equals("militia"))
					{
						return 1;
					}
					switch (soldierA.RegimentTypeID)
					{
					case 115100002:
						return 1;
					case 115100001:
						return soldierB.RegimentTypeID == 115100002 ? -1 : 1;
					case 115100000:
						return -1;
					}
				}
				if (soldierA.Tier <= soldierB.Tier)
				{
					return -1;
				}
				return 1;
			}
			else
			{
				if (soldierAttackPower <= soldierAttackPower2)
				{
					return -1;
				}
				return 1;
			}
		}

		/// <summary>
		/// Multiplies the values of the two buffs with property ids 101100005 and 101100044. If
		/// either buff is absent, its factor stays 0 and so does the result. A repeated buff keeps
		/// its last value.
		/// </summary>
		private static float GetSoldierAttackPower(SoldierLevelItemXmlNodeVo soldierALevelItemVO)
		{
			float attackAndDefenseValue = 0f;
			float powerValue = 0f;
			for (int i = 0; i < soldierALevelItemVO.Buffs.Count; i++)
			{
				if (soldierALevelItemVO.Buffs[i].PropertyID != 101100005)
				{
					if (soldierALevelItemVO.Buffs[i].PropertyID == 101100044)
					{
						attackAndDefenseValue = soldierALevelItemVO.Buffs[i].Value;
					}
				}
				else
				{
					powerValue = soldierALevelItemVO.Buffs[i].Value;
				}
			}
			return powerValue * attackAndDefenseValue;
		}

		/// <summary>
		/// Walks the player's soldier level ids and stops at the first level node whose SoldierID
		/// matches the soldier.
		/// </summary>
		private SoldierLevelItemXmlNodeVo GetSoldierLevelItemNodeVO(SoldierItemXmlNodeVo soldierItemVO)
		{
			SoldierLevelItemXmlNodeVo result = null;
			for (int i = 0; i < this.GameEntityModelReader.OwnPlayer.SoldierLevels.Count; i++)
			{
				int key = this.GameEntityModelReader.OwnPlayer.SoldierLevels[i];
				result = this.BalancingXmlModel.GetItemVO<SoldierLevelItemXmlNodeVo>(key);
				if (result.SoldierID == soldierItemVO.Id)
				{
					break;
				}
			}
			return result;
		}
	}
}
