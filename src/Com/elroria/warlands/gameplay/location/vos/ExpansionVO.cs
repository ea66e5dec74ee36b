using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.location.vos
{
    /// <summary>
    /// One bought expansion of an area: the expansion sector it lies in and the direction it
    /// extends the area to.
    /// </summary>
    public class ExpansionVO
    {
        public ExpansionVO(IntVector2 coordinates, ExpansionDirection direction)
        {
            Coordinates = coordinates;
            Direction = direction;
        }

        public IntVector2 Coordinates { get; private set; }

        public ExpansionDirection Direction { get; private set; }
    }
}
