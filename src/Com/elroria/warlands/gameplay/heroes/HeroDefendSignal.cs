using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// Hero animation signal that the world map entry point provides to its managers.
    /// </summary>
    public class HeroDefendSignal : Signal
    {
    }
}
