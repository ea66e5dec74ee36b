using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.enums;

namespace com.elroria.warlands.ringMenu
{
	/// <summary>
	/// What the castle's ring menu shows for one building: its title and level, the happiness it
	/// gives, its status, the buttons shown and those greyed out, the premium price of a skip, the
	/// seconds until the skip is free (negative when none is pending) and the player level that the
	/// next upgrade requires.
	/// </summary>
	public class LocationRingMenuStatusVO
	{
		public string TitleTextId { get; set; }

		public int Level { get; set; }

		public int Happiness { get; set; }

		public BuildingStatus BuildingStatus { get; set; }

		public List<BuildingSelectionButtonType> ButtonsToView { get; set; }

		public List<BuildingSelectionButtonType> ButtonsToGreyOut { get; set; }

		public int HardCurrencySkipAmount { get; set; }

		public float TimeTillFreeSkip { get; set; }

		public int RequieredUpgradeLevel { get; set; }
	}
}
