/*
 * Kingdom timer kinds: Food or Units.
 */
namespace com.elroria.warlands.gameplay.kingdoms
{
	public enum KingdomTimerType
	{
		Food,
		Units
	}
}
