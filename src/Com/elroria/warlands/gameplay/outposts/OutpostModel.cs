using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.gameplay.outposts
{
    /// <summary>
    /// The outposts known on the world map, by kingdom and id.
    /// </summary>
    public class OutpostModel : AWorldmapModel<OutpostVO>
    {
    }
}
