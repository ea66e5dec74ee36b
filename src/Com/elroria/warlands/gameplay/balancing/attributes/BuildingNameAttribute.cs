/*
 * Unity property attribute carrying a building name and index for the fields it marks.
 */
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.attributes
{
	public class BuildingNameAttribute : PropertyAttribute
	{
		public string buildingName;
		public int index;
	}
}
