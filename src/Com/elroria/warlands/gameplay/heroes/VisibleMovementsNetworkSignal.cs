/*
 * Dispatched with a hero once its Movement is set from a visible movement.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.heroes
{
    public class VisibleMovementsNetworkSignal : Signal<HeroVO>
    {
    }
}
