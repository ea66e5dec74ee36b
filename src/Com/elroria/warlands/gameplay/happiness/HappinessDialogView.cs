/*
 * Fills the happiness dialog from one HappinessVO. SetHappinessInformation writes the five
 * happiness contributions to labels through SetSimpleLabel and passes the percent to the bar. It
 * then rebuilds the effect list: entries held in spawnedBuffs are destroyed, and buffTemplate is
 * cloned once per resource buff plus once for the production speed entry. Each clone is parented
 * under effectList. Buff texts, colors and the speed icon come from viewConfig, so it must be
 * assigned before any entry is spawned.
 */
using System.Collections;
using com.elroria.warlands.gameplay.happiness.utils;
using com.elroria.warlands.gameplay.happiness.view;
using com.elroria.warlands.gameplay.location.enums;
using Elroria.Core.Localization;
using com.elroria.warlands.gameplay.specialEvents.resourceTrader;
using System.Collections.Generic;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.extensionMethods;
using com.elroria.warlands.utils.helpers;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.happiness
{
	public class HappinessDialogView : ADialogScreenView
	{
		// visual config vars
		[SerializeField, Header("Visal")]
		private Text decorationLabel;
		
		[SerializeField]
		private Text housesLabel;

		[SerializeField]
		private Text damageLabel;

		[SerializeField]
		private Text vipLabel;

		[SerializeField]
		private Text totalLabel;

		[SerializeField]
		private HappinessBarComponent happinessBar;

		[SerializeField]
		private Transform effectList;

		/// <summary>
		/// Cloned for every effect row. Each clone is switched active after parenting, so the
		/// template itself can stay inactive in the scene.
		/// </summary>
		[SerializeField]
		private HappinessBuffComponent buffTemplate;

		
		[SerializeField, Header("config")]
		private HappinesDialogViewConfig viewConfig;

		
		// spawned buffs
		private List<HappinessBuffComponent> spawnedBuffs = new List<HappinessBuffComponent>();
		
		
		// getter & setter
		public HappinesDialogViewConfig ViewConfig { get { return this.viewConfig; } }
		
		
		public void SetDecorationHappiness(float amount)
		{
			this.SetSimpleLabel(this.decorationLabel, amount, 0, "value_nominal_add");
		}
		
		public void SetHousesHappiness(float amount)
		{
			// The text id only matters for a zero amount. Positive amounts always use the add
			// text, and negative ones show the bare localized number.
			this.SetSimpleLabel(this.housesLabel, amount, 0, "value_nominal_subtract");
		}
		
		public void SetDamageHappiness(float amount)
		{
			this.SetSimpleLabel(this.damageLabel, amount, 0, "value_nominal_subtract");
		}
		
		public void SetVipHappiness(float amount)
		{
			this.SetSimpleLabel(this.vipLabel, amount, 0, "value_nominal_add");
		}
		
		public void SetTotalHappiness(float amount)
		{
			// With an empty text id, a zero total shows only the localized number, without the
			// zero-sign wrapper.
			this.SetSimpleLabel(this.totalLabel, amount, 0, string.Empty);
		}
		
		public void SetHappinessPercent(float amount)
		{
			this.happinessBar.SetHappiness(amount);
		}
		
		public void SetHappinessInformation(HappinessVO happinessVO)
		{
			this.SetHousesHappiness(happinessVO.HouseHappiness);
			this.SetDamageHappiness(happinessVO.DamageHappiness);
			this.SetDecorationHappiness(happinessVO.DecorationHappiness);
			this.SetVipHappiness(happinessVO.BuffHappiness);
			this.SetTotalHappiness(happinessVO.TotalHappiness);
			this.SetHappinessPercent(happinessVO.HappinessPercent);
			
			// destory list
			for (int i = 0; i < this.spawnedBuffs.Count; i++)
			{
				// Destroy is deferred to the end of the frame, so old rows may still be visible
				// during this call. Without this loop, every refresh would add a second set of
				// rows.
				Destroy(this.spawnedBuffs[i].gameObject);
			}
			// Clearing keeps the list from holding references to destroyed objects, which the next
			// refresh would try to destroy again.
			this.spawnedBuffs.Clear();
			
			// spawn buff list
			if (happinessVO.Buffs != null)
			{
				for (int i = 0; i < happinessVO.Buffs.Count; i++)
				{
					HappinessBuffVo buffVo = happinessVO.Buffs[i];
					// The shown row pairs the base amount with the extra value that the VO derives
					// from that amount.
					this.SpawnBuffEntry(buffVo, happinessVO.GetProductionBuff(buffVo.NormalAmount));
				}
			}

			// Runs even when Buffs is null, so the production speed row is always present and
			// always last in the list.
			this.SpawnProductionBuffEntry(happinessVO.ProductionSpeedBuff);
		}
		
		private void SpawnBuffEntry(HappinessBuffVo buffVo, float buffValue)
		{
			Sprite icon = ResourceSpriteProvider.GetResourceSprite(buffVo.ResourceType);
			string textId = string.Empty;
			
			// Resource types without a case keep string.Empty as textId, but they still get a row
			// with the resource icon.
			switch (buffVo.ResourceType)
			{
				case ResourceType.Food:
					textId = this.viewConfig.FoodProductionTextId;
					break;
						
				case ResourceType.Iron:
					textId = this.viewConfig.IronProductionTextId;
					break;
						
				case ResourceType.Stone:
					textId = this.viewConfig.StoneProductionTextId;
					break;

				case ResourceType.Wood:
					textId = this.viewConfig.WoodProductionTextId;
					break;

				case ResourceType.Sulfur:
					textId = this.viewConfig.SulfurProductionTextId;
					break;
			}
			
			this.SpawnBuffEntry(icon, textId, buffVo.NormalAmount, buffValue);
		}

		private void SpawnProductionBuffEntry(float speedBuff)
		{
			// Converts a fraction to percent, so 0.15 becomes 15 before formatting with two
			// decimals.
			speedBuff *= 100;

			string buffValueTextWithoutColor;
			string buffColor;

			// Zero falls into the else branch and gets the positive color; the negative branch
			// passes false as the formatter flag.
			if (speedBuff < 0)
			{
				buffValueTextWithoutColor = TextDisplayFormatter.FormatTextPercentageSigned(speedBuff, false, 2);
				buffColor = this.viewConfig.NegativeBuffColor.GetHexColor();
			}
			else
			{
				buffValueTextWithoutColor = TextDisplayFormatter.FormatTextPercentageSigned(speedBuff, true, 2);
				buffColor = this.viewConfig.PositivBuffColor.GetHexColor();
			}

			string buffValueWithColor = string.Format("<color={0}>{1}</color>", buffColor, buffValueTextWithoutColor);

			HappinessBuffComponent component = Instantiate(this.buffTemplate);
			this.spawnedBuffs.Add(component);

			component.SetValues(ViewConfig.ProductionSpeedIcon, Localize.Text(ViewConfig.ProductionSpeedTextId), buffValueWithColor);

			// Passing false keeps the clone's local position, rotation and scale, so it lays out
			// relative to effectList instead of keeping its world placement.
			component.transform.SetParent(this.effectList, false);
			component.gameObject.SetActive(true);
		}

		private void SpawnBuffEntry(Sprite icon, string descriptionTextId, float currentValue, float buffValue)
		{
			string description = Localize.Text(descriptionTextId);
			string currentValueText = Localize.Number(currentValue, 0, LocalizeRoundOption.Round);
			
			string buffValueTextWithoutColor;
			string buffColor;

			if (buffValue < 0)
			{
				buffValueTextWithoutColor = TextDisplayFormatter.FormatTextPlainSigned(Localize.Number(buffValue, 1, LocalizeRoundOption.Round), false);
				buffColor = this.viewConfig.NegativeBuffColor.GetHexColor();
			}
			else
			{
				buffValueTextWithoutColor = TextDisplayFormatter.FormatTextPlainSigned(Localize.Number(buffValue, 1, LocalizeRoundOption.Round), true);
				buffColor = this.viewConfig.PositivBuffColor.GetHexColor();
			}

			// Example: currentValue 120 and buffValue -3.25 give the rounded current number, then
			// the one-decimal buff value wrapped in a color tag carrying the negative hex color.
			string buffValueWithColor = string.Format("{0} <color={1}>{2}</color>", currentValueText, buffColor, buffValueTextWithoutColor);

			HappinessBuffComponent component = Instantiate(this.buffTemplate);
			this.spawnedBuffs.Add(component);
			component.SetValues(icon, description, buffValueWithColor);
			component.transform.SetParent(this.effectList, false);
			component.gameObject.SetActive(true);
		}
		
		private void SetSimpleLabel(Text label, float amount, int precision = 0, string zeroSignTextId = "value_nominal_subtract", bool color = false, bool percentage = false)
		{
			// Zero is wrapped in zeroSignTextId unless that is empty, positives are always wrapped
			// in the add text, and negatives are written unwrapped.
			if (amount == 0)
			{
				string amountValue;
				if (percentage)
				{
					amountValue = Localize.Percentage(amount, precision, LocalizeRoundOption.Round);
				}
				else
				{
					amountValue = Localize.Number(amount, precision, LocalizeRoundOption.Round);
				}
				
				label.text = zeroSignTextId != string.Empty ? Localize.Text(zeroSignTextId, new Hashtable { { "{0}", amountValue } }) : amountValue;
			}
			else if (amount > 0)
			{
				string amountValue;
				if (percentage)
				{
					amountValue = Localize.Percentage(amount, precision, LocalizeRoundOption.Round);
				}
				else
				{
					amountValue = Localize.Number(amount, precision, LocalizeRoundOption.Round);
				}
				
				label.text = Localize.Text("value_nominal_add", new Hashtable { { "{0}", amountValue } });
			}
			else
			{
				if (percentage)
				{
					label.text = Localize.Percentage(amount, precision, LocalizeRoundOption.Round);
				}
				else
				{
					label.text = Localize.Number(amount, precision, LocalizeRoundOption.Round);
				}
			}

			// With color set, zero counts as red together with negatives; only strictly positive
			// amounts turn green.
			if (color)
			{
				if (amount <= 0)
				{
					label.color = Color.red;
				}
				else
				{
					label.color = Color.green;
				}
			}
		}
	}
}
