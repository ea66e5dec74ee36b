/*
 * Warning activity filter; All is zero, the default value.
 */
namespace com.elroria.warlands.gameplay.attackWarning.enums
{
	public enum WarningActivity
	{
		All,
		Attacking,
		Defending,
		Occupying
	}
}
