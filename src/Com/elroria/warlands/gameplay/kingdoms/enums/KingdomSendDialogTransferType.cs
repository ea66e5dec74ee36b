/*
 * Transfer kind in the kingdom send dialog: resources, or units and boosters.
 */
namespace com.elroria.warlands.gameplay.kingdoms.enums
{
	public enum KingdomSendDialogTransferType
	{
		Resources,
		UnitsAndBoosters
	}
}
