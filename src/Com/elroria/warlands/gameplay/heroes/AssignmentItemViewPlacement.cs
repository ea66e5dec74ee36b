/*
 * Placement of an assignment item view: Castle or Hero.
 */
namespace com.elroria.warlands.gameplay.heroes
{
	public enum AssignmentItemViewPlacement
	{
		Castle,
		Hero
	}
}
