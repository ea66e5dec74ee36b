/*
 * Per-tile mutable state: an explored flag and the tile's BuildingVO.
 */
namespace com.elroria.warlands.gameplay.location.vos
{
    public class TileState
    {
        public TileState() 
        { }

        public bool Explored { get; set; }
        public BuildingVO BuildingVO { get; set; }
    }
}
