/*
 * Soldiers tab of the hero dialog: on top of the base assignment view it shows soldier count
 * against capacity, loot capacity, and attack and defense totals split across regiment sliders.
 * The sprite path template is set inside SetupUnitView, so that call has to happen before the base
 * view loads icons.
 */
namespace com.elroria.warlands.gameplay.heroes
{
	using com.elroria.warlands.gameplay.military.enums;
	using com.elroria.warlands.uiWidgets;
	using Elroria.Core.Localization;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.UI;
	public class HeroDialogSoldiersTabView : AHeroDialogAssignmentView
	{
		private const string SpriteIconResourcesPath = "UI/Images/Soldiers/[ITEMNAME]_small";

		[SerializeField]
		private Slider[] soldierAttackPowerSliders;

		[SerializeField]
		private Text heroAttackPowerValueText;

		[SerializeField]
		private Slider[] soldierDefensePowerSliders;

		[SerializeField]
		private Text heroDefensePowerValueText;

		[SerializeField]
		private Slider nUnitsSlider;

		[SerializeField]
		private UILocalizeText nUnitsValueText;

		[SerializeField]
		private Text lootCapacityValueText;

		public HeroDialogSoldiersTabView()
		{
		}

		public override void Setup(HeroInfoVO heroViewVO)
		{
			base.Setup(heroViewVO);
			this.SetupUnitView(heroViewVO.AmountOfSoldiers[0], heroViewVO.AmountOfSoldiers[1], heroViewVO.SoldiersLootCapacity, this.isHeroInCastle);
			this.SetHeroTotalDefensePowerValues(heroViewVO);
			this.SetHeroTotalAttackPowerValues(heroViewVO);
		}

		/// <summary>
		/// The total is the sum of the three regiment powers, shown rounded to a whole number.
		/// </summary>
		private void SetHeroTotalDefensePowerValues(HeroInfoVO heroViewVO)
		{
			float totalPower = heroViewVO.DefenseFightPower[RegimentTypeName.Infantry] + heroViewVO.DefenseFightPower[RegimentTypeName.Cavalry] + heroViewVO.DefenseFightPower[RegimentTypeName.Range];
			HeroDialogSoldiersTabView.DistributePowerThroughSliderValues(totalPower, heroViewVO.DefenseFightPower, this.soldierDefensePowerSliders);
			this.heroDefensePowerValueText.text = Localize.Number(totalPower, 0, LocalizeRoundOption.Round);
		}

		private void SetHeroTotalAttackPowerValues(HeroInfoVO heroViewVO)
		{
			float totalPower = heroViewVO.AttackFightPower[RegimentTypeName.Infantry] + heroViewVO.AttackFightPower[RegimentTypeName.Cavalry] + heroViewVO.AttackFightPower[RegimentTypeName.Range];
			HeroDialogSoldiersTabView.DistributePowerThroughSliderValues(totalPower, heroViewVO.AttackFightPower, this.soldierAttackPowerSliders);
			this.heroAttackPowerValueText.text = Localize.Number(totalPower, 0, LocalizeRoundOption.Round);
		}

		/// <summary>
		/// Slider values are cumulative: slider 0 is full, slider 1 holds the share of everything
		/// except infantry, and slider 2 holds the cavalry share. Example: infantry 50, cavalry 30,
		/// range 20 and maxValue 1 give 1, 0.5 and 0.3. Only slider 0's maxValue is read, so all
		/// three sliders are treated as having the same range. A total of zero empties every
		/// slider, which also avoids dividing by zero.
		/// </summary>
		private static void DistributePowerThroughSliderValues(float totalPowerValue, Dictionary<RegimentTypeName, float> powerValues, Slider[] powerSliders)
		{
			float maxValue = powerSliders[0].maxValue;
			if (totalPowerValue > 0f)
			{
				powerSliders[0].value = maxValue;
				float value = (totalPowerValue - powerValues[RegimentTypeName.Infantry]) * maxValue / totalPowerValue;
				powerSliders[1].value = value;
				value = powerValues[RegimentTypeName.Cavalry] * maxValue / totalPowerValue;
				powerSliders[2].value = value;
			}
			else
			{
				powerSliders[0].value = 0f;
				powerSliders[1].value = 0f;
				powerSliders[2].value = 0f;
			}
		}

		/// <summary>
		/// The count text is filled through the "{0}" and "{1}" placeholders of the localized
		/// string. The slider shows the ratio of soldiers on the hero to capacity, for example 30
		/// of 120 gives 0.25.
		/// </summary>
		public void SetupUnitView(int nUnitsinHero, int nUnitsCapacityOfHero, int lootCapacity, bool heroIsInCastle)
		{
			this.resourcesPathForSpriteIcon = SpriteIconResourcesPath;
			this.isHeroInCastle = heroIsInCastle;
			this.lootCapacityValueText.text = lootCapacity.ToString();
			UILocalizeText obj = this.nUnitsValueText;
			Hashtable hashtable = new Hashtable();
			hashtable.Add("{0}", nUnitsinHero);
			hashtable.Add("{1}", nUnitsCapacityOfHero);
			obj.Hashtable = hashtable;
			this.nUnitsSlider.value = (float)nUnitsinHero / (float)nUnitsCapacityOfHero;
		}
	}
}
