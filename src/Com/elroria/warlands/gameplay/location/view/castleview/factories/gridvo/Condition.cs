/*
 * Pairs an ordered pair of wall directions with a column and row offset, and reports whether a
 * given pair of directions matches it.
 */
namespace com.elroria.warlands.gameplay.location.view.castleview.factories.gridvo
{
    public class Condition
    {
        private readonly Direction firstWallDirection;
        private readonly Direction secondWallDirection;

        public Condition(Direction firstWallDirection, Direction secondWallDirection, int columnOffset, int rowOffset)
        {
            this.firstWallDirection = firstWallDirection;
            this.secondWallDirection = secondWallDirection;
            ColumnOffset = columnOffset;
            RowOffset = rowOffset;
        }

        public int ColumnOffset { get; private set; }

        public int RowOffset { get; private set; }

        public bool AreConditionsMet(Direction firstWallDirection, Direction secondWallDirection)
        {
            // Order matters: the pair (A, B) does not match a condition that was built with (B,
            // A).
            return (firstWallDirection == this.firstWallDirection && secondWallDirection == this.secondWallDirection);
        }
    }
}
