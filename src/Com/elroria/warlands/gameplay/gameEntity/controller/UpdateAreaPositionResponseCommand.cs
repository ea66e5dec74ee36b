/*
 * Applies a server response that moves an area to another map. The area entity takes the new
 * MapId. If a castle world object exists for the area, it is re-registered under the kingdom whose
 * enum value equals that MapId, at the converted game position. Military production data is then
 * copied from Limbo into that kingdom.
 */
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.worldmap;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;

namespace com.elroria.warlands.gameplay.gameEntity.controller
{
	public class UpdateAreaPositionResponseCommand : AGameServerMessageCommand<ResponseUpdateAreaPositionNetwork>
	{
		[Inject]
        public CastleModel CastleModel { private get; set; }

        [Inject]
        public ITerrainDataModelReader TerrainDataModelReader { private get; set; }

        [Inject]
        public MilitaryProductionModel MilitaryProductionModel { get; set; }

		public UpdateAreaPositionResponseCommand() : base() {}

        public override void HandleResponse()
        {
            var area = GameEntityModel.GetArea(MessageObject.AreaId);
            area.MapId = MessageObject.MapId;

            var castleVO = CastleModel.FindWorldObject(MessageObject.AreaId);
            if(castleVO == null)
                return;
            
            // Removal uses the old KingdomType, so it must happen before KingdomType is
            // overwritten; the object is added back once its kingdom and position are updated.
            CastleModel.RemoveWorldObject(castleVO.KingdomType, castleVO.ID);
            
            var kingdomType = (KingdomType) MessageObject.MapId;
            castleVO.KingdomType = kingdomType;
            castleVO.Position = TerrainDataModelReader.ConvertToGamePosition(new com.elroria.warlands.utils.helpers.IntVector2(MessageObject.PosX, MessageObject.PosY));
            CastleModel.AddWorldObject(castleVO);

            MilitaryProductionModel.CopyMilitaryProductionModelVO(KingdomType.Limbo, kingdomType);
        }
	}
}
