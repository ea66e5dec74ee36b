/*
 * Scaffolding states: hidden, constructing, idle or deconstructing.
 */
namespace com.elroria.warlands.gameplay.location.components.buildings.utils
{
	public enum ScaffholdingState
	{
		Hide,
		Constructing,
		Idle,
		Deconstructing
	}
}
