using com.elroria.warlands.commons.view.dialog.tabDialog;

namespace com.elroria.warlands.gameplay.honor.view
{
    /// <summary>
    /// The fear tab has no showing or hiding handling of its own yet.
    /// </summary>
    public class FearTabMediator : ATabMediator<FearTabView>
    {
        protected override void OnOpen()
        {
        }

        protected override void OnClose()
        {
        }
    }
}
