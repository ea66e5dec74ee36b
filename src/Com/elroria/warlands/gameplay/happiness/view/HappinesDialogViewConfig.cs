using System;
using UnityEngine;

namespace com.elroria.warlands.gameplay.happiness.view
{
	/// <summary>
	/// The happiness dialog's texts per produced resource, the production speed entry and the
	/// colours of positive and negative effects, set on the dialog's prefab.
	/// </summary>
	[Serializable]
	public class HappinesDialogViewConfig
	{
		public string FoodProductionTextId;
		public string IronProductionTextId;
		public string StoneProductionTextId;
		public string WoodProductionTextId;
		public string SulfurProductionTextId;
		public string ProductionSpeedTextId;
		public Sprite ProductionSpeedIcon;
		public Color PositivBuffColor;
		public Color NegativeBuffColor;
	}
}
