using com.elroria.warlands.commons.view.dialog.tabDialog;

namespace com.elroria.warlands.messages.view
{
    /// <summary>
    /// The mailbox ("MessagesDialog"): a tabbed dialog whose tabs are mail lists
    /// (MessageListDialogView), the mails and the battle reports.
    /// </summary>
    public class MessagesDialogView : ATabbedDialogScreenView
    {
    }
}
