/*
 * Battle actor kinds: Castle or Hero; Castle is the zero default.
 */
namespace com.elroria.warlands.gameplay.attackWarning.enums
{
	public enum BattleActor
	{
		Castle,
		Hero
	}
}
