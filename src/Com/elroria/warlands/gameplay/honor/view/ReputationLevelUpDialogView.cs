using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.honor.view
{
    /// <summary>
    /// The dialog shown when an honor or fear rank was reached ("ReputationLevelUpDialog").
    /// </summary>
    public class ReputationLevelUpDialogView : ADialogScreenView
    {
    }
}
