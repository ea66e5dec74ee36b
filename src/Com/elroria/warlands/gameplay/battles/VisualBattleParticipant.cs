/*
 * Pairs a battle participant's original grid position with its visual movement component.
 */
using com.elroria.warlands.utils.helpers;
using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.gameplay.battles
{
	public struct VisualBattleParticipant
	{
		public IntVector2 OriginalPosition;
		public VisualCharacterMovement VisualCharacterMovement;
	}
}
