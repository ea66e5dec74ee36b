using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.outposts;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.worldmap.signals
{
    /// <summary>
    /// Sends a hero to occupy an outpost.
    /// </summary>
    public class OccupyOutpostSignal : Signal<HeroVO, OutpostVO>
    {
    }
}
