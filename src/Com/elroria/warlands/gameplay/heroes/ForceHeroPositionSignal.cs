/*
 * Signal carrying a single HeroVO to each of its listeners.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.heroes
{
    public class ForceHeroPositionSignal : Signal<HeroVO>
    {
    }
}
