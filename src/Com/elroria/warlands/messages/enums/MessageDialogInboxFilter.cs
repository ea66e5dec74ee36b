/*
 * Three inbox filter values; All is value 0, so an unset field reads as All.
 */
namespace com.elroria.warlands.messages.enums
{
	public enum MessageDialogInboxFilter
	{
		All,
		Player,
		System
	}
}
