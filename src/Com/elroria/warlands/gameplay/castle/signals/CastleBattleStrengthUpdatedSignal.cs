using com.elroria.warlands.gameplay.castle.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.castle.signals
{
    /// <summary>
    /// A castle's battle strength came in from the server; its name plate shows it.
    /// </summary>
    public class CastleBattleStrengthUpdatedSignal : Signal<CastleVO> { }
}
