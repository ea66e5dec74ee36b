using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.heroCave.signal
{
    /// <summary>
    /// Dispatched with no payload when a hero was unlocked.
    /// </summary>
    public class HeroUnlockedSignal : Signal
    {
    }
}
