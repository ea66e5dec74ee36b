/*
 * Merges the server's full view of visible world-map objects into the client models, for castles,
 * NPCs and outposts on the current map. For each entry it looks the object up by entity id in its
 * model, creating and adding it when missing or updating it otherwise. It then records the
 * object's position in WorldMapObjectModel. Castles and NPCs also dispatch their own update
 * signals; outposts do not. A ring menu refresh is sent once at the end if any handled object
 * stands on the last clicked coordinates.
 */
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.signals;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.outposts;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Fills the world map models from the full view of the visible objects, as the castles and
    /// npcs full-view commands do for their own replies: known objects are updated, new ones
    /// created, each put on the object grid.
    /// </summary>
    public class WorldMapVisiblesFullViewNetworkResponseCommand : AGameServerMessageCommand<ResponseWorldMapVisiblesFullViewNetwork>
    {
        [Inject]
        public WorldMapObjectModel WorldMapObjectModel { get; set; }

        [Inject]
        public TerrainDataModel TerrainDataModel { get; set; }

        [Inject]
        public CastleModel CastleModel { get; set; }

        [Inject]
        public VillainModel VillainModel { get; set; }

        [Inject]
        public BossMonsterModel BossMonsterModel { get; set; }

        [Inject]
        public OutpostModel OutpostModel { get; set; }

        [Inject]
        public UpdateCastleNetworkSignal UpdateCastleNetworkSignal { get; set; }

        [Inject]
        public UpdateNpcNetworkSignal UpdateNpcNetworkSignal { get; set; }

        [Inject]
        public ForceUpdateRingMenuButtonsSignal ForceUpdateRingMenuButtonsSignal { get; set; }

        public override void HandleResponse()
        {
            // Any status other than OK drops the whole reply: no model is changed and no signal is
            // sent.
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                return;
            }

            // The flag is gathered across all three loops, so the ring menu refresh is sent at
            // most once, after every object is in place.
            bool forceRingMenuUpdate = false;
            foreach (DataWorldMapCastlesFullViewNetwork castleData in MessageObject.WorldMapCastles)
            {
                // Entries for a map other than the current one are skipped and never enter any
                // model.
                if (castleData.Position.MapId != GameEntityModel.CurrentMapId)
                {
                    continue;
                }
                // The castle is looked up by its map id cast to KingdomType. NPCs and outposts
                // below use CurrentKingdomType instead.
                CastleVO castleVO = CastleModel.GetWorldObject((KingdomType)castleData.Position.MapId, castleData.EntityId);
                if (castleVO == null)
                {
                    castleVO = new CastleVO(castleData.EntityId);
                    castleVO.UpdateCastle(castleData, TerrainDataModel);
                    // IsOwn is set only for a castle created here, after UpdateCastle has filled
                    // it from the reply; an already known castle keeps its existing IsOwn.
                    castleVO.IsOwn = castleVO.PlayerId == GameEntityModel.OwnPlayer.GameEntityToken.EntityId;
                    CastleModel.AddWorldObject(castleVO);
                }
                else
                {
                    castleVO.UpdateCastle(castleData, TerrainDataModel);
                }
                // Both new and known castles get their identifier and position recorded on the
                // object grid.
                WorldMapObjectModel.Update(castleVO.Identifier, castleVO.Position);
                UpdateCastleNetworkSignal.Dispatch(castleVO);
                // With |= the flag stays true once any object has matched the last clicked
                // coordinates.
                forceRingMenuUpdate |= castleVO.Position == WorldMapObjectModel.LastCoordinatesClicked;
            }

            foreach (DataINpcFullViewNetwork npcData in MessageObject.WorldmapNpcs)
            {
                if (npcData.Position.MapId != GameEntityModel.CurrentMapId)
                {
                    continue;
                }
                // Only boss monsters and villains map to a model; any other NPC type gives null
                // and is skipped.
                INPCModel npcModel = npcData.Type.Value == DataEntityTypeNetwork.DataEntityTypeType.BOSS_MONSTER ? (INPCModel)BossMonsterModel
                    : npcData.Type.Value == DataEntityTypeNetwork.DataEntityTypeType.VILLAIN ? VillainModel : null;
                if (npcModel == null)
                {
                    continue;
                }
                NpcVO npcVO = npcModel.GetWorldObject(GameEntityModel.CurrentKingdomType, npcData.EntityId);
                if (npcVO == null)
                {
                    // The coordinate converter is passed as a method group, so the VO converts its
                    // own server position.
                    npcVO = NpcVO.CreateFromFullViewNetwork(npcData, TerrainDataModel.ConvertToGameCoordinate);
                    npcModel.AddWorldObject(npcVO);
                }
                else
                {
                    npcVO.Update(npcData, TerrainDataModel.ConvertToGameCoordinate);
                }
                WorldMapObjectModel.Update(npcVO.Identifier, npcVO.Position);
                UpdateNpcNetworkSignal.Dispatch(npcVO);
                forceRingMenuUpdate |= npcVO.Position == WorldMapObjectModel.LastCoordinatesClicked;
            }

            // Outposts follow the same steps as NPCs, but dispatch no update signal of their own.
            foreach (DataIOutpostFullViewNetwork outpostData in MessageObject.Outposts)
            {
                if (outpostData.Position.MapId != GameEntityModel.CurrentMapId)
                {
                    continue;
                }
                OutpostVO outpostVO = OutpostModel.GetWorldObject(GameEntityModel.CurrentKingdomType, outpostData.EntityId);
                if (outpostVO == null)
                {
                    outpostVO = OutpostVO.CreateFromFullViewNetwork(outpostData, TerrainDataModel.ConvertToGameCoordinate);
                    OutpostModel.AddWorldObject(outpostVO);
                }
                else
                {
                    outpostVO.Update(outpostData, TerrainDataModel.ConvertToGameCoordinate);
                }
                WorldMapObjectModel.Update(outpostVO.Identifier, outpostVO.Position);
                forceRingMenuUpdate |= outpostVO.Position == WorldMapObjectModel.LastCoordinatesClicked;
            }

            // For example, if only one outpost of many sits on the last clicked tile, the refresh
            // still goes out once.
            if (forceRingMenuUpdate)
            {
                ForceUpdateRingMenuButtonsSignal.Dispatch();
            }
        }
    }
}
