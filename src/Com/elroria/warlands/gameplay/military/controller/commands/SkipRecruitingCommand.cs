/*
 * Reads the selected slot of one queue from the production model and asks the server to finish
 * just that slot at once, naming it by its process id.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.vos;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction;

namespace com.elroria.warlands.gameplay.military.controller.commands
{
	/// <summary>
	/// Finishes the queue's selected order at once with premium currency. With no order selected
	/// nothing is sent.
	/// </summary>
	public class SkipRecruitingCommand : AMilitaryProductionRequestCommand
	{
		[Inject]
		public KingdomType KingdomType { private get; set; }

		[Inject]
		public MilitaryProductionType MilitaryProductionType { private get; set; }

		[Inject]
		public MilitaryType MilitaryType { private get; set; }

		public override void Execute()
		{
			RecruitingSlotVO slot = MilitaryProductionModel.GetSelectedRecruitingSlotVO(KingdomType, MilitaryProductionType, MilitaryType);
			// No selection means no request and no lock taken, so nothing waits on a reply.
			if (slot == null)
			{
				return;
			}
			// The Skip lock key passed here is released by the production update reply for
			// MilitaryProductionSkip.
			Send(DataMobileCommandNetwork.DataMobileCommandType.MilitaryProductionSkip, new RequestMilitaryProductionSkipNetwork
			{
				AreaId = GetAreaId(KingdomType),
				SlotId = slot.ProcessId,
				Type = MilitaryTypeProvider.GetDataMilitaryProductionTypeNetwork(MilitaryProductionType, MilitaryType)
			}, MilitaryCustomLockConstants.Skip);
		}
	}
}
