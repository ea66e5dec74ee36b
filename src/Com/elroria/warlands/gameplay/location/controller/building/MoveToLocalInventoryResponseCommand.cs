using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;

namespace com.elroria.warlands.gameplay.location.controller.building
{
	/// <summary>
	/// A building stored in the local inventory leaves its area: the castle takes it down as it does
	/// a demolished one (the change signal with the demolished status), then the area frees its
	/// cells. The stored item itself comes with the reply's entity updates.
	/// </summary>
	public class MoveToLocalInventoryResponseCommand : AGameServerMessageCommand<ResponseMoveToLocalInventoryNetwork>
	{
		[Inject]
		public BuildingChangedSignal BuildingChangedSignal { private get; set; }

		public override void HandleResponse()
		{
			if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
				return;
			AreaEntity area = GameEntityModel.GetArea(MessageObject.AreaId);
			BuildingVO building = area.GetConstruction(ConstructionType.Building, MessageObject.BuildingId)
				?? area.GetConstruction(ConstructionType.Decoration, MessageObject.BuildingId);
			if (building == null)
				return;
			building.BuildingStatus = BuildingStatus.Demolished;
			BuildingChangedSignal.Dispatch(building.Token);
			area.RemoveBuilding(building);
		}
	}
}
