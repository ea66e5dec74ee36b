using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// Carries the id of the hero whose battle loot was updated.
    /// </summary>
    public class HeroBattleLootUpdatedSignal : Signal<int>
    {
    }
}
