using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Receives the area asked for by the world map's visit: its castle is updated from the reply
    /// (or added), it becomes the castle being visited, and its area becomes the viewed area, whose
    /// location is then loaded.
    /// </summary>
    public class GetAreaNetworkResponseCommand : AGameServerMessageCommand<ResponseGetAreaNetwork>
    {
        [Inject]
        public CastleModel CastleModel { private get; set; }

        [Inject]
        public ITerrainDataModelReader TerrainDataModel { private get; set; }

        [Inject]
        public LoadSceneSignal LoadSceneSignal { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                return;
            }

            // The area came with the reply's entity updates; its map is in the area's info.
            AreaEntity area = GameEntityModel.GetArea(MessageObject.AreaId);
            area.MapId = MessageObject.AreaInfo.MapId;
            CastleVO castle = CastleModel.GetWorldObject(area.KingdomType, MessageObject.AreaId);
            if (castle != null)
            {
                castle.UpdateCastle(MessageObject.AreaInfo, TerrainDataModel);
            }
            else
            {
                CastleModel.AddWorldObject(new CastleVO(MessageObject, TerrainDataModel));
            }
            CastleModel.CurrentlyVisitingCastleId = MessageObject.AreaId;

            GameEntityModel.ActiveArea = area;
            LoadSceneSignal.Dispatch(SceneEnum.Location, area.KingdomType);
        }
    }
}
