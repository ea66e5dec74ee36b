/*
 * Mutable row for sending an item between kingdoms: source and destination kingdoms with the
 * amount in each, capacity, transfer kind, unit and level ids, military type, name, a float
 * shipping cost and an int slider value.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.gameplay.military.enums;

namespace com.elroria.warlands.gameplay.kingdoms.vo
{
	public interface IKingdomSendItemVO
	{
		int AmountDestinationKingdom { get; set; }

		int AmountSourceKingdom { get; set; }

		int Capacity { get; set; }

		KingdomType DestKingdomType { get; set; }

		KingdomSendDialogTransferType KingdomSendDialogTransferType { get; set; }

		int LevelId { get; set; }

		MilitaryType MilitaryType { get; set; }

		string Name { get; set; }

		float ShippingCosts { get; set; }

		int SliderValue { get; set; }

		KingdomType SourceKingdomType { get; set; }

		int UnitId { get; set; }
	}
}
