/*
 * Pairs a wall direction with an x and y offset. IsConditionsMet matches on direction alone and
 * leaves the offsets for callers to read.
 */
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;

namespace com.elroria.warlands.gameplay.location.view.castleview.modifiers
{
    public class WallVoCondition
    {
        private readonly int wallDirection;

        public WallVoCondition(int wallDirection, int xOffset, int yOffset)
        {
            this.wallDirection = wallDirection;
            XOffset = xOffset;
            YOffset = yOffset;
        }

        public readonly int XOffset;

        public readonly int YOffset;

        public bool IsConditionsMet(int wallDirection)
        {
            return wallDirection == this.wallDirection;
        }
    }
}
