using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.tutorial.view
{
    /// <summary>
    /// The hint panel has no open or close handling of its own yet.
    /// </summary>
    public class SaveAccountPanelMediator : APanelMediator<SaveAccountPanelView>
    {
        protected override void OnOpen()
        {}

        protected override void OnClose()
        {}
    }
}
