using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.signals.responce;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;

namespace com.elroria.warlands.gameplay.location.controller.building
{
	/// <summary>
	/// An accepted move puts the building where the server put it (the area's building update) and
	/// tells the castle that it moved; the dragging selection hears that the server answered, also
	/// when it refused.
	/// </summary>
	public class MoveBuildingResponseCommand : AGameServerMessageCommand<ResponseMoveBuildingNetwork>
	{
		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public RepairBuildingSignal RepairBuildingSignal { private get; set; }

		[Inject]
		public BuildingMovedSignal BuildingMovedSignal { private get; set; }

		[Inject]
		public SelectionServerResponseArrivedSignal SelectionServerResponseArrivedSignal { private get; set; }

		public override void HandleResponse()
		{
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
			{
				BuildingItemXmlNodeVo node;
				RepairBuildingSignal.Dispatch(MessageObject.Building, MessageObject.AreaId, false);
				if (BalancingXmlModel.TryGetVOById(MessageObject.Building.XmlId, out node))
					BuildingMovedSignal.Dispatch(new BuildingToken(MessageObject.Building.Id, ConstructionTypeMapper.GetTypeForBuildingItemXml(node)));
			}
			SelectionServerResponseArrivedSignal.Dispatch();
		}
	}
}
