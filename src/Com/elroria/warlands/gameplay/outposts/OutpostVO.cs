using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.outposts
{
    /// <summary>
    /// An outpost on the world map as the server last described it: who holds it, its defence, the
    /// resource it produces and when the occupation ends (OccupationEndTimestamp is in the
    /// RealTimeSinceStartup time base, RemainingOccupationTime in seconds).
    /// </summary>
    public class OutpostVO
    {
        public WorldMapObjectIdentifier Identifier { get; set; }

        public IntVector2 Position { get; set; }

        public OutpostType OutpostType { get; set; }

        public int PlayerId { get; set; }

        public string OwnerName { get; set; }

        public int AllianceId { get; set; }

        public string AllianceName { get; set; }

        public int DefenderHeroId { get; set; }

        public int BattleStrengthDefense { get; set; }

        public int KillRewardAmount { get; set; }

        public double ProductionAmount { get; set; }

        public float RemainingOccupationTime { get; set; }

        public float OccupationEndTimestamp { get; set; }
    }
}
