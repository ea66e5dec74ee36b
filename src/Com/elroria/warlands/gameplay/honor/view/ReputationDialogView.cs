using com.elroria.warlands.commons.view.dialog.tabDialog;

namespace com.elroria.warlands.gameplay.honor.view
{
    /// <summary>
    /// The reputation dialog ("ReputationDialog"): one tab per ReputationType, honor first, then
    /// fear.
    /// </summary>
    public class ReputationDialogView : ATabbedDialogScreenView
    {
    }
}
