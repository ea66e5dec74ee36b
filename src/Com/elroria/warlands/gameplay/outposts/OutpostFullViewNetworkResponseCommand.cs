/*
 * Handles a full view reply for one outpost. Replies with a non-OK status, or for an outpost on
 * another map, are dropped. Otherwise the outpost is looked up in OutpostModel by current kingdom
 * and entity id, created or updated, and registered at its position in WorldMapObjectModel. The
 * ring menu is refreshed when the outpost sits on the last clicked coordinates.
 */
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.worldmap;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Outpost;

namespace com.elroria.warlands.gameplay.outposts
{
    /// <summary>
    /// Receives one outpost of the current map, as the visibles full view gives them: a known
    /// outpost is updated, a new one created, and it is put on the object grid.
    /// </summary>
    public class OutpostFullViewNetworkResponseCommand : AGameServerMessageCommand<ResponseOutpostFullViewNetwork>
    {
        [Inject]
        public OutpostModel OutpostModel { private get; set; }

        [Inject]
        public TerrainDataModel TerrainDataModel { private get; set; }

        [Inject]
        public WorldMapObjectModel WorldMapObjectModel { private get; set; }

        [Inject]
        public ForceUpdateRingMenuButtonsSignal ForceUpdateRingMenuButtonsSignal { private get; set; }

        public override void HandleResponse()
        {
            // An outpost whose position is on a map other than the current one is ignored, since
            // the lookup below uses the current kingdom.
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || MessageObject.Outpost.Position.MapId != GameEntityModel.CurrentMapId)
            {
                return;
            }

            OutpostVO outpostVO = OutpostModel.GetWorldObject(GameEntityModel.CurrentKingdomType, MessageObject.Outpost.EntityId);
            if (outpostVO == null)
            {
                outpostVO = OutpostVO.CreateFromFullViewNetwork(MessageObject.Outpost, TerrainDataModel.ConvertToGameCoordinate);
                OutpostModel.AddWorldObject(outpostVO);
            }
            else
            {
                outpostVO.Update(MessageObject.Outpost, TerrainDataModel.ConvertToGameCoordinate);
            }
            // Runs for new and known outposts alike, so a moved outpost's grid entry follows its
            // updated Position.
            WorldMapObjectModel.Update(outpostVO.Identifier, outpostVO.Position);
            // Only an outpost on the last clicked coordinates can affect the ring menu's buttons,
            // so for any other outpost the refresh is skipped.
            if (outpostVO.Position == WorldMapObjectModel.LastCoordinatesClicked)
            {
                ForceUpdateRingMenuButtonsSignal.Dispatch();
            }
        }
    }
}
