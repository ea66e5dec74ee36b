using com.elroria.warlands.gameplay.castle.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.castle.signals
{
    /// <summary>
    /// A castle's world map data came in from the server.
    /// </summary>
    public class UpdateCastleNetworkSignal : Signal<CastleVO> { }
}
