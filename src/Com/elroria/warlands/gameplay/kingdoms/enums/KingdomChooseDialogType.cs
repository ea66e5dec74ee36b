/*
 * Kingdom chooser filter: all kingdoms, only unlocked ones or only locked ones.
 */
namespace com.elroria.warlands.gameplay.kingdoms.enums
{
	public enum KingdomChooseDialogType
	{
		AllKingdoms,
		OnlyUnlocked,
		OnlyLocked
	}
}
