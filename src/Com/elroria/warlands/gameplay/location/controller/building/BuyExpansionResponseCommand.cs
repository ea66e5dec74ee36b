/*
 * Applies an accepted expansion purchase to the area named in the reply. The ground piece's server
 * cell is turned back into the sector and direction that AddExpansionRequestCommand sent. A tower
 * in the reply with a known xml id goes to ChangeFortification. The fortification and grid signals
 * then go out, in that order.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.signals.expansion;
using com.elroria.warlands.gameplay.location.signals.fortification;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;

namespace com.elroria.warlands.gameplay.location.controller.building
{
	/// <summary>
	/// A bought expansion opens its half of the sector (the ground piece read as ParseBuildingsCommand
	/// reads it) and brings the wall's new tower; the wall is laid out anew around the larger area and
	/// the grid's views are updated.
	/// </summary>
	public class BuyExpansionResponseCommand : AGameServerMessageCommand<ResponseBuyExpansionNetwork>
	{
		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public UpdateFortificationSignal UpdateFortificationSignal { private get; set; }

		[Inject]
		public UpdateGridSignal UpdateGridSignal { private get; set; }

		public override void HandleResponse()
		{
			// A reply that is not OK leaves the area unchanged.
			if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
				return;
			AreaEntity area = GameEntityModel.GetArea(MessageObject.AreaId);
			var ground = MessageObject.Expansion;
			int sectorSize = GameConfigurations.Instance.LocationViewConfiguration.ExpansionSizeLong;
			// This reverses the request's packing. With a sector size of 10, sector (2,1) was sent
			// as origin+20, origin+10, and here it comes back as 20,10 before conversion. The xml
			// id maps back to the direction through IdToExpansionDirection.
			area.Expand(new ExpansionVO(ExpansionConverter.ServerCoordsToExpansionSectorCoords(ground.X - BuildingVO.ServerGridOrigin, ground.Y - BuildingVO.ServerGridOrigin, sectorSize),
				ExpansionConverter.IdToExpansionDirection(ground.XmlId)));
			BuildingItemXmlNodeVo towerNode;
			// When the reply has no tower, or its xml id is unknown, this step is skipped, but the
			// layout below is still redone.
			if (MessageObject.Tower != null && BalancingXmlModel.TryGetVOById(MessageObject.Tower.XmlId, out towerNode))
			{
				area.ChangeFortification(new BuildingVO(towerNode, MessageObject.Tower.Id) { BuildingStatus = BuildingStatusConverter.NetToLocal(MessageObject.Tower) });
			}
			// This is sent whether or not a tower came with the reply.
			UpdateFortificationSignal.Dispatch(area, area);
			UpdateGridSignal.Dispatch();
		}
	}
}
