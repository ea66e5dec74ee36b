/*
 * Two tab values; Mail is value 0 and so the default.
 */
namespace com.elroria.warlands.messages.enums
{
    public enum MessageDialogTabsEnum
    {
        Mail,
	    Battle
    }	
}
