using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;

namespace com.elroria.warlands.gameplay.location.controller.building
{
	/// <summary>
	/// The area reply (its entities are applied first by the base class): the building views it
	/// carries become the area's expansions, fortifications and buildings (ParseBuildingsSignal).
	/// A foreign area is the one asked for by the world map's visit: its castle is updated from the
	/// reply (or added), it becomes the castle being visited, and its area becomes the viewed area,
	/// whose location is then loaded.
	/// </summary>
	public class GetAreaNetworkResponseCommand : AGameServerMessageCommand<ResponseGetAreaNetwork>
	{
		[Inject]
		public ParseBuildingsSignal ParseBuildingsSignal { private get; set; }

		[Inject]
		public CastleModel CastleModel { private get; set; }

		[Inject]
		public ITerrainDataModelReader TerrainDataModel { private get; set; }

		[Inject]
		public LoadSceneSignal LoadSceneSignal { private get; set; }

		public override void HandleResponse()
		{
			if (MessageObject.StatusCode == null || MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
			{
				return;
			}
			AreaEntity area = GameEntityModel.GetArea(MessageObject.AreaId);
			if (area == null)
			{
				return;
			}
			if (MessageObject.IsoWorldObjects != null)
			{
				ParseBuildingsSignal.Dispatch(area, MessageObject.IsoWorldObjects.BuildingViews);
			}
			if (area.IsOwnEntity)
			{
				return;
			}

			// The area's map is in the area's info.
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
