using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.tutorial.view
{
    /// <summary>
    /// The name dialog has no open or close handling of its own yet.
    /// </summary>
    public class PlayerNameDialogMediator : ADialogMediator<PlayerNameDialogView>
    {
        protected override void OnOpen()
        {}

        protected override void OnClose()
        {}
    }
}
