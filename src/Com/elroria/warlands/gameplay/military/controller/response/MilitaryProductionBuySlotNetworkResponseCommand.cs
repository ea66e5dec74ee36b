/*
 * Applies a bought production slot. The reply's area id names the area, and that area's kingdom
 * picks the queue. The type provider splits the reply's production type into a production type and
 * a military type. The model then stores the new slot count, and the queue signal goes out.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production;

namespace com.elroria.warlands.gameplay.military.controller.response
{
	/// <summary>
	/// A bought production slot: the queue of the area's kingdom gets the new slot amount and is
	/// shown again.
	/// </summary>
	public class MilitaryProductionBuySlotNetworkResponseCommand : AGameServerMessageCommand<ResponseMilitaryProductionBuySlotNetwork>
	{
		[Inject]
		public MilitaryProductionModel MilitaryProductionModel { private get; set; }

		[Inject]
		public MilitaryTypeProvider MilitaryTypeProvider { private get; set; }

		[Inject]
		public MilitaryRecruitingQueueUpdatedSignal MilitaryRecruitingQueueUpdatedSignal { private get; set; }

		public override void HandleResponse()
		{
			AreaEntity area = GameEntityModel.GetArea(MessageObject.AreaId);
			// A failed status, an area not in the entity model or a missing production type leaves
			// the model as it was and sends no signal.
			if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || area == null || MessageObject.ProductionType == null)
			{
				return;
			}
			MilitaryProductionType militaryProductionType = MilitaryTypeProvider.GetMilitaryProductionType(MessageObject.ProductionType);
			MilitaryType militaryType = MilitaryTypeProvider.GetMilitaryType(MessageObject.ProductionType);
			// The model is updated before the dispatch so listeners read the new amount.
			MilitaryProductionModel.SetAvailableRecruitingSlotAmount(area.KingdomType, MessageObject.AvailableSlots, militaryProductionType, militaryType);
			MilitaryRecruitingQueueUpdatedSignal.Dispatch(militaryProductionType, militaryType, area.KingdomType);
		}
	}
}
