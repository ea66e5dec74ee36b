/*
 * Hero action states; None is zero, the default value.
 */
namespace com.elroria.warlands.gameplay.heroes
{
    public enum HeroActionState
	{
		None,
		Idle,
		PrepareMove,
		Moving,
		Stopping,
		CombatPrepare,
		CombatOngoing,
		Fleeing,
		Debriefing
	}
}
