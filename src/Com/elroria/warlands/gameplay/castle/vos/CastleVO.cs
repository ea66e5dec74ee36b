/*
 * Holds the client-side state of one castle on the world map. It is built from one of two server
 * payloads, or from a bare id, and then refreshed in place by the UpdateCastle overloads and
 * UpdateBattleStrength. The payload constructors first chain to the id constructor, which
 * registers the object with the base class as an AREA entity of castle type. They then copy owner,
 * faction, kingdom and protection fields, and the terrain model turns the payload's grid X and Y
 * into a game position. Protection end is kept as an absolute reading of
 * TimeUtil.RealTimeSinceStartup, so it must be compared against that same clock. Values is an
 * int-to-int map that SetValue creates on first use and GetValue reads.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.worldmap;
using Gen.Com.Elroria.Warlands.Base.Data.Area;
using DataAreaStatusType = Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork.DataAreaStatusType;
using DataAttackProtectionTypeType = Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork.DataAttackProtectionTypeType;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol;
using Gen.Com.Elroria.Warlands.Xml.Object;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.utils;

namespace com.elroria.warlands.gameplay.castle.vos
{
    public class CastleVO : AWorldmapObject
    {
        /// <summary>
        /// Fixed for every castle; as a const it is compiled into each caller, so changing it needs
        /// callers rebuilt.
        /// </summary>
        public const int SightRadius = 4;

        /// <summary>
        /// Builds a castle from a single-area response; IsOwn is left false here, and PlayerLevel
        /// is set to -1 because this payload carries no level.
        /// </summary>
        public CastleVO(ResponseGetAreaNetwork message, ITerrainDataModelReader terrainDataModel) : this(message.AreaId)
        {
            PlayerId = message.AreaInfo.PlayerId;
            FactionId = message.AreaInfo.FactionId;
            Position = terrainDataModel.ConvertToGamePosition(new utils.helpers.IntVector2(message.AreaInfo.X, message.AreaInfo.Y));

            OwnerName = message.AreaOwnerInfo.Name;
            AreaStatus = message.AreaInfo.Status.Value;
            PlayerLevel = -1;
            KingdomType = (KingdomType)message.AreaInfo.MapId;
            // Turns a remaining duration into an end time, e.g. RealTimeSinceStartup 120 plus
            // ProtectDuration 30 gives 150, in whatever units TimeUtil and the server share.
            ProtectDurationTimeStamp = TimeUtil.RealTimeSinceStartup + message.AreaInfo.ProtectDuration;
            ProtectionType = message.AreaInfo.ProtectionType.Value;
            GameEntityToken = new GameEntityToken(message.AreaId, gameEntity.serverData.DataEntityTypeClient.DataEntityTypeType.AREA);
        }

        /// <summary>
        /// Builds a castle from full area data; this is the only constructor that marks the castle
        /// as IsOwn.
        /// </summary>
        public CastleVO(DataIAreaFullDataViewNetwork areaFullData, ITerrainDataModelReader terrainDataModel) : this(areaFullData.AreaId)
        {
            PlayerId = areaFullData.PlayerId;
            FactionId = areaFullData.FactionId;
            Position = terrainDataModel.ConvertToGamePosition(new utils.helpers.IntVector2(areaFullData.X, areaFullData.Y));

            OwnerName = areaFullData.Name;
            AreaStatus = areaFullData.Status.Value;
            PlayerLevel = -1;
            IsOwn = true;
            KingdomType = (KingdomType) areaFullData.MapId;
            ProtectDurationTimeStamp = TimeUtil.RealTimeSinceStartup + areaFullData.ProtectDuration;
            ProtectionType = areaFullData.ProtectionType.Value;
            GameEntityToken = new GameEntityToken(areaFullData.AreaId, gameEntity.serverData.DataEntityTypeClient.DataEntityTypeType.AREA);
        }

        /// <summary>
        /// Base registration as AREA and CASTLE with this id; the token is built from the same id
        /// and entity type as in the other constructors.
        /// </summary>
        public CastleVO(int id) : base(DataEntityTypeNetwork.DataEntityTypeType.AREA, DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType.CASTLE, id)
        {
            GameEntityToken = new GameEntityToken(id, gameEntity.serverData.DataEntityTypeClient.DataEntityTypeType.AREA);
        }

        public DataAreaStatusType AreaStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Changed only by the constructors and the UpdateCastle overloads, each time as current
        /// clock plus the payload's duration.
        /// </summary>
        public float ProtectDurationTimeStamp
        {
            get;
            private set;
        }

        public DataAttackProtectionTypeType ProtectionType
        {
            get;
            private set;
        }

        /// <summary>
        /// Stays 0 until UpdateBattleStrength is called with a response.
        /// </summary>
        public int BattleStrengthDefense
        {
            get;
            private set;
        }

        public bool IsOwn
        {
            get;
            set;
        }

        public int Honor
        {
            get;
            set;
        }

        public bool IsHonorable
        {
            get;
            set;
        }

        /// <summary>
        /// Null until the first SetValue, so GetValue before that throws NullReferenceException,
        /// and GetValue on a key never set throws KeyNotFoundException.
        /// </summary>
        public Dictionary<int, int> Values
        {
            get;
            private set;
        }

        public int SkinId
        {
            get;
            set;
        }

        public GameEntityToken GameEntityToken
        {
            get;
            set;
        }

        /// <summary>
        /// Fullest refresh: besides the fields the constructors fill, it also sets Version,
        /// alliance id and name, PlayerLevel, Honor and SkinId; position comes from a map position
        /// via ConvertToGameCoordinate instead of a grid vector.
        /// </summary>
        public void UpdateCastle(DataWorldMapCastlesFullViewNetwork message, ITerrainDataModelReader terrainDataModel)
        {
            PlayerId = message.OwnerId;
            FactionId = message.FactionId;
            KingdomType = (KingdomType)message.Position.MapId;
            Position = terrainDataModel.ConvertToGameCoordinate(message.Position).Position;
            OwnerName = message.OwnerName;
            Version = message.Version;
            AllianceId = message.AllianceId;
            AllianceName = message.AllianceName;
            ProtectDurationTimeStamp = TimeUtil.RealTimeSinceStartup + message.ProtectDuration;
            ProtectionType = message.ProtectionType.Value;
            PlayerLevel = message.Level;
            AreaStatus = message.AreaStatus.Value;
            Honor = message.PlayerHonor;
            SkinId = message.SkinId;
        }

        /// <summary>
        /// Lighter refresh from basic info; Version, alliance fields, PlayerLevel, Honor, SkinId
        /// and IsOwn keep their previous values.
        /// </summary>
        public void UpdateCastle(DataIAreaBasicInfoViewNetwork message, ITerrainDataModelReader terrainDataModel)
        {
            PlayerId = message.PlayerId;
            FactionId = message.FactionId;
            KingdomType = (KingdomType)message.MapId;
            Position = terrainDataModel.ConvertToGamePosition(new utils.helpers.IntVector2(message.X, message.Y));
            OwnerName = message.PlayerName;
            AreaStatus = message.Status.Value;
            ProtectDurationTimeStamp = TimeUtil.RealTimeSinceStartup + message.ProtectDuration;
            ProtectionType = message.ProtectionType.Value;
        }

        public void UpdateBattleStrength(ResponseGetBattleStrengthAreaNetwork message)
        {
            BattleStrengthDefense = message.BattleStrengthDefense;
        }

        /// <summary>
        /// Read through the base class Identifier set by the id constructor.
        /// </summary>
        public int ID { get { return Identifier.Id; } }

        /// <summary>
        /// Insert or overwrite: SetValue(5, 10) then SetValue(5, 12) leaves Values[5] equal to 12
        /// with a single entry.
        /// </summary>
        public void SetValue(int value1, int value2){
        
            if (this.Values == null) {
                this.Values = new Dictionary<int, int>();        
            }
            if (this.Values.ContainsKey(value1))
            {
                this.Values[value1] = value2;
            }
            else
            {
                this.Values.Add(value1, value2);
            }


        }
        public int GetValue(int itemId)
        {
            return Values[itemId];
        }
    }
}
