/*
 * Stat row for the upgrade view that adds a text field for its description.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.military.components
{
	public class UpgradeMilitaryStatComponent : StatItemComponent
	{
		[SerializeField]
		public Text Description;
	}
}
