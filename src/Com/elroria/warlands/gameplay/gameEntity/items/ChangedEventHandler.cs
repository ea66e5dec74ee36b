/*
 * Delegate for change notifications that take no arguments.
 */
namespace com.elroria.warlands.gameplay.gameEntity.items
{
	public delegate void ChangedEventHandler();
}
