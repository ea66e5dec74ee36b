using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// Dispatched with no payload when the units assigned to a hero changed.
    /// </summary>
    public class HeroUnitsChangedSignal : Signal
    {
    }
}
