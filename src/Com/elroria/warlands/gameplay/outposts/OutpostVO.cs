using System;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol;
using Gen.Com.Elroria.Warlands.Worldmap.Util;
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

        public static OutpostVO CreateFromFullViewNetwork(DataIOutpostFullViewNetwork outpostData, Func<DataHexPointNetwork, Coordinate> toGameCoordinate)
        {
            OutpostVO outpostVO = new OutpostVO(outpostData.EntityId);
            outpostVO.Update(outpostData, toGameCoordinate);
            return outpostVO;
        }

        /// <summary>
        /// The produced resource's item id is its ResourceType; the tier is the outpost's level.
        /// </summary>
        public void Update(DataIOutpostFullViewNetwork outpostData, Func<DataHexPointNetwork, Coordinate> toGameCoordinate)
        {
            Coordinate coordinate = toGameCoordinate(outpostData.Position);
            Position = coordinate.Position;
            KingdomType = coordinate.KingdomType;
            PlayerId = outpostData.OwnerId;
            OwnerName = outpostData.PlayerName;
            AllianceId = outpostData.AllianceId;
            AllianceName = outpostData.AllianceName;
            Version = outpostData.Version;
            DefenderHeroId = outpostData.DefenderHeroId;
            OutpostType = new OutpostType((ResourceType)outpostData.ProductionPropertyId, outpostData.Tier);
            KillRewardAmount = outpostData.KillRewardAmout;
            ProductionAmount = outpostData.ProductionAmount;
            RemainingOccupationTime = outpostData.RemainingOccupationTime;
            OccupationEndTimestamp = TimeUtil.RealTimeSinceStartup + outpostData.RemainingOccupationTime;
        }

        public override string ToString()
        {
            return "Outpost: " + Identifier.Id;
        }
    }
}
