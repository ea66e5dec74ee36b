/*
 * Signal carrying a treasure that the server removed; the treasures view controller listens and
 * removes its game object with the removal animation.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.treasures
{
    public class RemoveTreasureNetworkSignal : Signal<TreasureVO> { }
}
