/*
 * Kinds of attack warning list entries: a warning or an attack protection entry.
 */
namespace com.elroria.warlands.gameplay.attackWarning.component
{
	public enum AttackWarningListItemComponentType
	{
		WarningEntry,
		AttackProtectionEntry,
	}
}
