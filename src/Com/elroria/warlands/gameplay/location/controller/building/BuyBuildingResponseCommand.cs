using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.signals.fortification;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.signal;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;

namespace com.elroria.warlands.gameplay.location.controller.building
{
	/// <summary>
	/// The bought building joins its area where the server put it: a building is built there and
	/// placed in the castle; a fortification joins the area's fortifications, whose layout is made
	/// anew. Its construction time is tracked.
	/// </summary>
	public class BuyBuildingResponseCommand : AGameServerMessageCommand<ResponseBuyBuildingNetwork>
	{
		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public BuildingPlacedSignal BuildingPlacedSignal { private get; set; }

		[Inject]
		public UpdateFortificationSignal UpdateFortificationSignal { private get; set; }

		[Inject]
		public UpdateProgressEntrySignal UpdateProgressEntrySignal { private get; set; }

		public override void HandleResponse()
		{
			BuildingItemXmlNodeVo node;
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK
				&& BalancingXmlModel.TryGetVOById(MessageObject.Building.XmlId, out node))
			{
				AreaEntity area = GameEntityModel.GetArea(MessageObject.AreaId);
				var building = new BuildingVO(node, MessageObject.Building.Id)
				{
					BuildingStatus = BuildingStatusConverter.NetToLocal(MessageObject.Building)
				};
				if (ConstructionTypeMapper.IsFortification(node))
				{
					area.ChangeFortification(building);
				}
				else
				{
					building.ServerCoordinates = new IntVector2(MessageObject.Building.X, MessageObject.Building.Y);
					area.Build(building);
				}
				// Tracked once the area holds the construction, which the production panel looks up.
				UpdateProgressEntrySignal.Dispatch(MessageObject.Building.ConstructionCompletionInSec, ProgressTrackingType.Building, area.KingdomType);
				if (ConstructionTypeMapper.IsFortification(node))
				{
					UpdateFortificationSignal.Dispatch(area, area);
				}
				else
				{
					BuildingPlacedSignal.Dispatch(building);
				}
			}
		}
	}
}
