/*
 * Unity property attribute carrying a hero skin id for the fields it marks.
 */
namespace com.elroria.warlands.gameplay.balancing.attributes
{
	using UnityEngine;
	
	public class HeroSkinIdAttribute : PropertyAttribute
	{
		public int skinId;
	}
}
