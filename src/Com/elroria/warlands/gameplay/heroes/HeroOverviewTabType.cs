/*
 * Hero overview tabs: Overview, Units and Tools; Overview is the default.
 */
namespace com.elroria.warlands.gameplay.heroes
{
	public enum HeroOverviewTabType
	{
		Overview,
		Units,
		Tools
	}
}
