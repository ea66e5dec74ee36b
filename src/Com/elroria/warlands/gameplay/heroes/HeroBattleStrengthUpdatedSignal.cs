using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// Carries the id of the hero whose battle strength was updated.
    /// </summary>
    public class HeroBattleStrengthUpdatedSignal : Signal<int>
    {
    }
}
