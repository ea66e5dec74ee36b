using com.elroria.warlands.gameplay.ranking;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.player.signal
{
    /// <summary>
    /// Carries the points event ranking entry of the own player or an alliance member that was updated.
    /// </summary>
    public class PointsEventPlayerRankingUpdatedSignal : Signal<RankingEntryVO>
    {
    }
}
