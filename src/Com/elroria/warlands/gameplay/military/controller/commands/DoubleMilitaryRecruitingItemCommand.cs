using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.vos;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Militaryproduction;

namespace com.elroria.warlands.gameplay.military.controller.commands
{
	/// <summary>
	/// Doubles the output of a recruiting order with premium currency: the order selected in the
	/// production dialog's queue, or, from the HUD production panel (whose row is the running
	/// order), the queue's first one.
	/// </summary>
	public class DoubleMilitaryRecruitingItemCommand : AMilitaryProductionRequestCommand
	{
		[Inject]
		public KingdomType KingdomType { private get; set; }

		[Inject]
		public MilitaryType MilitaryType { private get; set; }

		[Inject]
		public bool RunningOrder { private get; set; }

		public override void Execute()
		{
			RecruitingSlotVO slot = RunningOrder
				? MilitaryProductionModel.GetRecruitingSlotVO(KingdomType, 0, MilitaryProductionType.Recruiting, MilitaryType)
				: MilitaryProductionModel.GetSelectedRecruitingSlotVO(KingdomType, MilitaryProductionType.Recruiting, MilitaryType);
			if (slot == null)
			{
				return;
			}
			Send(DataMobileCommandNetwork.DataMobileCommandType.MilitaryProductionDoubleSlot, new RequestMilitaryProductionDoubleSlotNetwork
			{
				AreaId = GetAreaId(KingdomType),
				SlotId = slot.ProcessId,
				ProductionType = MilitaryTypeProvider.GetDataMilitaryProductionTypeNetwork(MilitaryProductionType.Recruiting, MilitaryType)
			}, MilitaryCustomLockConstants.Double);
		}
	}
}
