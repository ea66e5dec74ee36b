/*
 * Entity scope: Own or Alliance; Own is the zero default.
 */
namespace com.elroria.warlands.gameplay.attackWarning.enums
{
	public enum EntityScope
	{
		Own,
		Alliance
	}
}
