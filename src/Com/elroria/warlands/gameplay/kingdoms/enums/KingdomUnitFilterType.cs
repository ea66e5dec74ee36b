/*
 * Kingdom unit filter: all, units only or tools only.
 */
namespace com.elroria.warlands.gameplay.kingdoms.enums
{
	public enum KingdomUnitFilterType
	{
		All,
		Units,
		Tools
	}
}
