using com.elroria.warlands.gameplay.worldmap;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Xml.Object;

namespace com.elroria.warlands.gameplay.outposts
{
    /// <summary>
    /// An outpost on the world map as the server last described it: who holds it (owner and
    /// alliance from AWorldmapObject), its defence, the resource it produces and when the
    /// occupation ends (OccupationEndTimestamp is in the RealTimeSinceStartup time base,
    /// RemainingOccupationTime in seconds).
    /// </summary>
    public class OutpostVO : AWorldmapObject
    {
        public OutpostVO(int id) : base(DataEntityTypeNetwork.DataEntityTypeType.OUTPOST, DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType.OUTPOST, id)
        {
        }

        public OutpostType OutpostType { get; set; }

        public int DefenderHeroId { get; set; }

        public int BattleStrengthDefense { get; set; }

        public int KillRewardAmount { get; set; }

        public double ProductionAmount { get; set; }

        public float RemainingOccupationTime { get; set; }

        public float OccupationEndTimestamp { get; set; }

        public override string ToString()
        {
            return "Outpost: " + Identifier.Id;
        }
    }
}
