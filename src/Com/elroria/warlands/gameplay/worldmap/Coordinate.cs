using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// A tile position in the game's coordinates together with the kingdom (map) it lies in.
    /// </summary>
    public class Coordinate
    {
        public Coordinate(IntVector2 position, KingdomType kingdomType)
        {
            Position = position;
            KingdomType = kingdomType;
        }

        public IntVector2 Position { get; private set; }

        public KingdomType KingdomType { get; private set; }

        public int x { get { return Position.x; } }

        public int y { get { return Position.y; } }
    }
}
