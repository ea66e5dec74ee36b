/*
 * Kingdom icon variants: background, banner, colored, gold and switcher.
 */
namespace com.elroria.warlands.gameplay.kingdoms.enums
{
	public enum KingdomIconType
	{
		Background,
		Banner,
		Colored,
		Gold,
		Switcher
	}
}
