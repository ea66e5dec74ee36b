using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// Dispatched with no payload after the selected hero changed.
    /// </summary>
    public class SelectedHeroChangedSignal : Signal
    {
    }
}
