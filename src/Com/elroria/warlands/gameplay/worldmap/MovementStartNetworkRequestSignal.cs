using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.utils.helpers;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Asks the server to start moving a hero to a tile; the path view listens to show the path.
    /// </summary>
    public class MovementStartNetworkRequestSignal : Signal<HeroVO, IntVector2>
    {
    }
}
