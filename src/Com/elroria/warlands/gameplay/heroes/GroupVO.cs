using System.Collections.Generic;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// The heroes standing together on one world map tile, shown with one name plate.
    /// </summary>
    public class GroupVO
    {
        public List<int> HeroIds { get; set; }

        public IntVector2 Position { get; set; }
    }
}
