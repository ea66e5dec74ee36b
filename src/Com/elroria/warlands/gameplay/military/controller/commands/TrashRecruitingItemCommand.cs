/*
 * Asks the server to dismiss every wounded unit of one unit id held in the kingdom's area, then
 * removes that unit's card from the healing list without waiting for the reply.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction;

namespace com.elroria.warlands.gameplay.military.controller.commands
{
	/// <summary>
	/// Dismisses all wounded units of one type that the kingdom's hospital holds, and takes their
	/// card off the hospital list.
	/// </summary>
	public class TrashRecruitingItemCommand : AMilitaryProductionRequestCommand
	{
		[Inject]
		public KingdomType KingdomType { private get; set; }

		[Inject]
		public MilitaryType MilitaryType { private get; set; }

		[Inject]
		public int UnitId { private get; set; }

		[Inject]
		public RemoveMilitaryItemSignal RemoveMilitaryItemSignal { private get; set; }

		public override void Execute()
		{
			// The production type is always Healing, and Amount is the area's whole stored count
			// for the unit id, so none of that unit is kept.
			Send(DataMobileCommandNetwork.DataMobileCommandType.TrashUnits, new RequestTrashUnitsNetwork
			{
				AreaId = GetAreaId(KingdomType),
				Type = MilitaryTypeProvider.GetDataMilitaryProductionTypeNetwork(MilitaryProductionType.Healing, MilitaryType),
				XmlId = UnitId,
				Amount = GameEntityModelReader.GetAreaForKingdom(KingdomType).GetIntValue(UnitId)
			}, MilitaryCustomLockConstants.Trash);
			// Dispatched right after the send, whatever the server answers later; the Trash lock
			// is freed by the trash reply.
			RemoveMilitaryItemSignal.Dispatch(KingdomType, MilitaryProductionType.Healing, MilitaryType, UnitId);
		}
	}
}
