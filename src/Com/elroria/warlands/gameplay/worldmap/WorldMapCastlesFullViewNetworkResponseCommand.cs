/*
 * Merges a castle full-view reply into the client models. Entries are kept only if they are on the
 * current map and of type AREA. Each kept entry updates an existing CastleVO or creates and
 * registers a new one. Its position is then written to WorldMapObjectModel and update signals are
 * dispatched. If any updated castle stands on the last clicked coordinates, one ring-menu refresh
 * is dispatched after the loop.
 */
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.signals;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.hud.signal;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class WorldMapCastlesFullViewNetworkResponseCommand : AGameServerMessageCommand<ResponseWorldMapCastlesFullViewNetwork>
    {
        [Inject]
        public WorldMapObjectModel WorldMapObjectModel { get; set; }

        [Inject]
        public UpdateCastleNetworkSignal UpdateCastleNetworkSignal { get; set; }

        [Inject]
        public OwnCastleUpdatedSignal OwnCastleUpdatedSignal { get; set; }

        [Inject]
        public ForceUpdateRingMenuButtonsSignal ForceUpdateRingMenuButtonsSignal { get; set; }

        [Inject]
        public TerrainDataModel TerrainDataModel { get; set; }

        [Inject]
        public CastleModel CastleModel { get; set; }

        /// <summary>
        /// Reset at the start of each successful reply and OR-ed with every castle's result, so one
        /// match is enough to trigger the refresh.
        /// </summary>
        private bool forceRingMenuUpdate;

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                return;
            }

            forceRingMenuUpdate = false;

            // Entries on other maps are skipped, and entry types other than AREA are ignored.
            foreach (Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork entry in MessageObject.WorldMapObjects)
            {
                if (entry.Position.MapId != GameEntityModel.CurrentMapId)
                {
                    continue;
                }

                if (entry.Type.Value == Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DataEntityTypeType.AREA)
                {
                    // With |= the UpdateCastle call is still evaluated for every entry after a
                    // match is found, so all castles get updated.
                    forceRingMenuUpdate |= UpdateCastle(entry);
                }
            }

            if (forceRingMenuUpdate)
            {
                ForceUpdateRingMenuButtonsSignal.Dispatch();
            }
        }

        /// <summary>
        /// Returns true when the castle ends up on WorldMapObjectModel.LastCoordinatesClicked; the
        /// caller uses this to decide on a ring-menu refresh.
        /// </summary>
        private bool UpdateCastle(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork castleData)
        {
            // The entry's map id is cast to KingdomType to pick the per-kingdom castle collection.
            CastleVO castleVO = CastleModel.GetWorldObject((gameEntity.entities.area.enums.KingdomType)castleData.Position.MapId, castleData.EntityId);

            if (castleVO != null)
            {
                castleVO.UpdateCastle(castleData, TerrainDataModel);
            }
            else
            {
                castleVO = new CastleVO(castleData.EntityId);
                // IsOwn is set from the reply's owner id, as PlayerId is still unset before UpdateCastle runs.
                castleVO.IsOwn = (castleData.OwnerId == GameEntityModel.OwnPlayer.GameEntityToken.EntityId);
                castleVO.UpdateCastle(castleData, TerrainDataModel);
                // A new castle is added to the model only after UpdateCastle has filled its data.
                CastleModel.AddWorldObject(castleVO);
            }

            // Both the update path and the create path reach this point, so the map grid always
            // holds the castle's latest position.
            WorldMapObjectModel.Update(castleVO.Identifier, castleVO.Position);
            UpdateCastleNetworkSignal.Dispatch(castleVO);
            if (castleVO.IsOwn)
            {
                OwnCastleUpdatedSignal.Dispatch();
            }

            // For example, a castle updated to (12, 7) while the last click was at (12, 7) returns
            // true.
            return castleVO.Position == WorldMapObjectModel.LastCoordinatesClicked;
        }
    }
}
