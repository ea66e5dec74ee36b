/*
 * Holds one world map NPC: its identity lives in the AWorldmapObject base, while SkinID and
 * BattleStrengthDefense are its own. CreateFromFullViewNetwork builds it from a full view record
 * and fills the other fields through Update, which can also be run again on an existing object.
 */
using System;
using com.elroria.warlands.gameplay.worldmap;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol;
using Gen.Com.Elroria.Warlands.Worldmap.Util;
using Gen.Com.Elroria.Warlands.Xml.Object;

namespace com.elroria.warlands.gameplay.npcs
{
    /// <summary>
    /// World map value object for one NPC (villain, dragon, boar...). Its position comes from the
    /// server's hex point through the converter the caller passes.
    /// </summary>
    public class NpcVO : AWorldmapObject
    {
        public NpcVO(DataEntityTypeNetwork.DataEntityTypeType entityType, DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType worldMapObjectType, int id)
            : base(entityType, worldMapObjectType, id)
        {
        }

        /// <summary>
        /// Read-only shortcut to the id part of the inherited Identifier.
        /// </summary>
        public int ID { get { return Identifier.Id; } }

        public int SkinID { get; set; }

        /// <summary>
        /// Update does not set this; the NPC battle strength response command writes it, so a full
        /// view refresh keeps the last value.
        /// </summary>
        public int BattleStrengthDefense { get; set; }

        public static NpcVO CreateFromFullViewNetwork(DataINpcFullViewNetwork npcData, Func<DataHexPointNetwork, Coordinate> toGameCoordinate)
        {
            // Entity id, type and map object type go to the constructor, and Update fills
            // everything else, so both paths set the same fields.
            NpcVO npcVO = new NpcVO(npcData.Type.Value, npcData.WorldMapObjectType.Value, npcData.EntityId);
            npcVO.Update(npcData, toGameCoordinate);
            return npcVO;
        }

        public void Update(DataINpcFullViewNetwork npcData, Func<DataHexPointNetwork, Coordinate> toGameCoordinate)
        {
            // The converter returns both position and kingdom, so the NPC's kingdom comes from its
            // hex point.
            Coordinate coordinate = toGameCoordinate(npcData.Position);
            Position = coordinate.Position;
            KingdomType = coordinate.KingdomType;
            FactionId = npcData.FactionId;
            OwnerName = npcData.OwnerName;
            PlayerLevel = npcData.Level;
            SkinID = npcData.SkinId;
            Version = npcData.Version;
        }

        public override string ToString()
        {
            return "Npc " + Identifier;
        }
    }
}
