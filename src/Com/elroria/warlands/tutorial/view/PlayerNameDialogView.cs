using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.tutorial.view
{
    /// <summary>
    /// The dialog where the player chooses a name ("PlayerNameDialog"); opened by
    /// OpenPlayerNameDialogCommand.
    /// </summary>
    public class PlayerNameDialogView : ADialogScreenView
    {
    }
}
