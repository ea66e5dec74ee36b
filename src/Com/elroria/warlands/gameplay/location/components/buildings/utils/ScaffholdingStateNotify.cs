/*
 * Closes the generic animator-state notifier over ScaffholdingState for the scaffolding
 * animations.
 */
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.location.components.buildings.utils
{
	public class ScaffholdingStateNotify : AAnimatorStateNotify<ScaffholdingState> { }
}
