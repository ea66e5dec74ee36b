/*
 * Limbo is -1 and kingdoms run from 1 to 3, so the zero default names no kingdom.
 */
namespace com.elroria.warlands.gameplay.gameEntity.entities.area.enums
{
	public enum KingdomType
	{
		Limbo = -1,

		MainKingdom = 1,
		IceKingdom = 2,
		SwampKingdom = 3,
	}
}
