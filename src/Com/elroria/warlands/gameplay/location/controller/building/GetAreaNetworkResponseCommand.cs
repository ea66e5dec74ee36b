using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;

namespace com.elroria.warlands.gameplay.location.controller.building
{
	/// <summary>
	/// The area reply (its entities are applied first by the base class): the building views it
	/// carries become the area's expansions, fortifications and buildings (ParseBuildingsSignal).
	/// </summary>
	public class GetAreaNetworkResponseCommand : AGameServerMessageCommand<ResponseGetAreaNetwork>
	{
		[Inject]
		public ParseBuildingsSignal ParseBuildingsSignal { private get; set; }

		public override void HandleResponse()
		{
			if (MessageObject.StatusCode == null || MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || MessageObject.IsoWorldObjects == null)
			{
				return;
			}
			AreaEntity area = GameEntityModel.GetArea(MessageObject.AreaId);
			if (area != null)
			{
				ParseBuildingsSignal.Dispatch(area, MessageObject.IsoWorldObjects.BuildingViews);
			}
		}
	}
}
