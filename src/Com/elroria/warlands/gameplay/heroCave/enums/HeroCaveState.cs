/*
 * Hero cave states: Idle, Busy or Collect; Idle is the default.
 */
namespace com.elroria.warlands.gameplay.heroCave.enums
{
	public enum HeroCaveState
	{
		Idle,
		Busy,
		Collect
	}
}
