using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.honor.view
{
    /// <summary>
    /// The reputation level-up dialog has no open or close handling of its own yet.
    /// </summary>
    public class ReputationLevelUpDialogMediator : ADialogMediator<ReputationLevelUpDialogView>
    {
        protected override void OnOpen()
        {}

        protected override void OnClose()
        {}
    }
}
