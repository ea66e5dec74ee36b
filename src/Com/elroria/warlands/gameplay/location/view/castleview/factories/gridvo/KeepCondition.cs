/*
 * A Condition subtype with no added behaviour; it passes both directions and both offsets to the
 * base constructor.
 */
namespace com.elroria.warlands.gameplay.location.view.castleview.factories.gridvo
{
    public class KeepCondition : Condition
    {
        public KeepCondition(Direction firstWallDirection, Direction secondWallDirection, int columnOffset, int rowOffset) : base(firstWallDirection, secondWallDirection, columnOffset, rowOffset)
        {
        }
    }
}
