/*
 * Maps a nameplate icon type to the sprite name to display. Each tier gets its own tier icon,
 * while Default falls back to the level icon.
 */
using com.elroria.warlands.gameplay.nameplates.enums; 
using UnityEngine; 

namespace com.elroria.warlands.gameplay.nameplates
{
	public static class NameplateIconHelper
	{ 
		private const string LevelIcon = "IcnFlatLevel";
		private const string Tier1Icon = "IcnFlatTier01";
		private const string Tier2Icon = "IcnFlatTier02";
		private const string Tier3Icon = "IcnFlatTier03";
		private const string Tier4Icon = "IcnFlatTier04";

		public static string GetName(ObjecNameIconType state)
		{
			switch (state)
			{
				case ObjecNameIconType.Default:
					return LevelIcon;
				case ObjecNameIconType.Tier1:
					return Tier1Icon;
				case ObjecNameIconType.Tier2:
					return Tier2Icon;
				case ObjecNameIconType.Tier3:
					return Tier3Icon;
				case ObjecNameIconType.Tier4:
					return Tier4Icon;
				// Enum values not listed above also return the level icon instead of failing.
				default:
					return LevelIcon;
			}
		}
	}
}
