/*
 * A signal that carries a hero together with a callback.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.heroes
{
    public class HeroGameobjectCallbackSignal : Signal<HeroVO, HeroGameobjectCallback>
    {
    }
}
