/*
 * Signal whose only payload is one NpcVO.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.npcs
{
    public class RemoveNpcNetworkSignal : Signal<NpcVO>
    {
    }
}
