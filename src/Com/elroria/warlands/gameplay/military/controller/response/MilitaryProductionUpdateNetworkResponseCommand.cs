using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.signal;
using Gen.Com.Elroria.Warlands.Base.Data.Military.Production;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production;

namespace com.elroria.warlands.gameplay.military.controller.response
{
	/// <summary>
	/// The server's production queue of an area after a change (an order started, cancelled,
	/// skipped, doubled or finished; also the reply to each of those requests): the queue is set
	/// up again from it. A reply gives back the recruit lock that its request took; after a
	/// cancel, a recruit order that was held back meanwhile is sent. A doubled order is shown.
	/// </summary>
	public class MilitaryProductionUpdateNetworkResponseCommand : AGameServerMessageCommand<ResponseMilitaryProductionUpdateNetwork>
	{
		[Inject]
		public MilitaryProductionModel MilitaryProductionModel { private get; set; }

		[Inject]
		public MilitaryTypeProvider MilitaryTypeProvider { private get; set; }

		[Inject]
		public SetupMilitaryModelSignal SetupMilitaryModelSignal { private get; set; }

		[Inject]
		public ShowDoubleAnimationSignal ShowDoubleAnimationSignal { private get; set; }

		[Inject]
		public RecruitMilitaryItemSignal RecruitMilitaryItemSignal { private get; set; }

		[Inject]
		public CustomLockSignal CustomLockSignal { private get; set; }

		public override void HandleResponse()
		{
			AreaEntity area = GameEntityModel.GetArea(MessageObject.AreaId);
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK && area != null && MessageObject.MilitaryType != null)
			{
				var vo = new SetupMilitaryModelVO
				{
					KingdomType = area.KingdomType,
					MilitaryProductionType = MilitaryTypeProvider.GetMilitaryProductionType(MessageObject.MilitaryType),
					MilitaryType = MilitaryTypeProvider.GetMilitaryType(MessageObject.MilitaryType),
					AvailableSlots = -1,
					Slots = MessageObject.UpdatedList
				};
				SetupMilitaryModelSignal.Dispatch(vo);
				if (MessageObject.ResponseType != null && MessageObject.ResponseType.Value == DataMilitaryResponseTypeNetwork.DataMilitaryResponseTypeType.DOUBLE)
				{
					ShowDoubleAnimationSignal.Dispatch(vo.KingdomType, vo.MilitaryType);
				}
			}

			string recruitLock = GetRecruitLock((DataMobileCommandNetwork.DataMobileCommandType)ServerMessage.CommandID);
			if (recruitLock != null)
			{
				CustomLockSignal.Dispatch(CustomLockReason.MilitaryRecruit, recruitLock, false);
			}
			if (recruitLock == MilitaryCustomLockConstants.Cancel && area != null)
			{
				RecruitUnitVO delayed = MilitaryProductionModel.RemoveDelayedRecruitUnitVO(area.KingdomType);
				if (delayed != null)
				{
					RecruitMilitaryItemSignal.Dispatch(delayed);
				}
			}
		}

		/// <summary>
		/// The recruit lock that the answered request took; none for a message the server sent on
		/// its own.
		/// </summary>
		private static string GetRecruitLock(DataMobileCommandNetwork.DataMobileCommandType request)
		{
			switch (request)
			{
				case DataMobileCommandNetwork.DataMobileCommandType.MilitaryProductionStart:
					return MilitaryCustomLockConstants.Start;
				case DataMobileCommandNetwork.DataMobileCommandType.MilitaryProductionCancel:
					return MilitaryCustomLockConstants.Cancel;
				case DataMobileCommandNetwork.DataMobileCommandType.MilitaryProductionDoubleSlot:
					return MilitaryCustomLockConstants.Double;
				case DataMobileCommandNetwork.DataMobileCommandType.MilitaryProductionSkip:
					return MilitaryCustomLockConstants.Skip;
				case DataMobileCommandNetwork.DataMobileCommandType.MilitaryProductionSkipAll:
					return MilitaryCustomLockConstants.SkipAll;
				default:
					return null;
			}
		}
	}
}
