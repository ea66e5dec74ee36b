using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// Carries the id of the hero to select; HeroChangeAudioCommand is bound to it.
    /// </summary>
    public class ChangeSelectedHeroSignal : Signal<int>
    {
    }
}
