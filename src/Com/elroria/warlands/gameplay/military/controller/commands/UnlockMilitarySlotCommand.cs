/*
 * Asks the server for one more slot in the queue picked by production type and military type of
 * the kingdom's area; the buy-slot reply stores the new slot count.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Militaryproduction;

namespace com.elroria.warlands.gameplay.military.controller.commands
{
	/// <summary>
	/// Buys one more slot for the kingdom's queue.
	/// </summary>
	public class UnlockMilitarySlotCommand : AMilitaryProductionRequestCommand
	{
		[Inject]
		public KingdomType KingdomType { private get; set; }

		[Inject]
		public MilitaryProductionType MilitaryProductionType { private get; set; }

		[Inject]
		public MilitaryType MilitaryType { private get; set; }

		public override void Execute()
		{
			// Unlike the skip and trash requests, no lock key is passed here, and the buy-slot
			// reply releases none.
			Send(DataMobileCommandNetwork.DataMobileCommandType.MilitaryProductionBuySlot, new RequestMilitaryProductionBuySlotNetwork
			{
				AreaId = GetAreaId(KingdomType),
				ProductionType = MilitaryTypeProvider.GetDataMilitaryProductionTypeNetwork(MilitaryProductionType, MilitaryType)
			});
		}
	}
}
