/*
 * Command handling the server's treasure update response, registering a treasure the client does
 * not yet store. The treasure is looked up in the current kingdom by its entity id. Only when none
 * is found is a new TreasureVO created, with its grid position converted from the server position
 * and its kingdom taken from that position's map id. It is then added to the treasures model and
 * the world-map object model.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.worldmap;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap;
using Opencoding.CommandHandlerSystem;

namespace com.elroria.warlands.gameplay.treasures
{
    public sealed class WorldMapUpdateTreasureResponseCommand : AGameServerMessageCommand<ResponseWorldMapUpdateTreasureNetwork>
    {
        [Inject]
        public TreasuresModel TreasuresModel { get; set; }

        [Inject]
        public ITerrainDataModelReader TerrainDataModel { private get; set; }

        [Inject]
        public WorldMapObjectModel WorldMapObjectModel { private get; set; }

        public override void HandleResponse()
        {
            TreasureVO treasureVO = TreasuresModel.GetWorldObject(GameEntityModel.CurrentKingdomType, MessageObject.Treasure.EntityId);

            // A treasure that is already known is left as it is; this response changes neither its
            // position nor its status.
            if (treasureVO == null)
            {
                treasureVO = new TreasureVO(MessageObject.Treasure.EntityId)
                {
                    Position = TerrainDataModel.ConvertToGameCoordinate(MessageObject.Treasure.Position).Position,
                    KingdomType = (KingdomType)MessageObject.Treasure.Position.MapId
                };

                TreasuresModel.AddWorldObject(treasureVO);
                WorldMapObjectModel.Update(treasureVO.Identifier, treasureVO.Position);
            }
        }
    }
}
