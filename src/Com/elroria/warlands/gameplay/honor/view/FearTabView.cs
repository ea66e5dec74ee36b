using com.elroria.warlands.commons.view.dialog.tabDialog;

namespace com.elroria.warlands.gameplay.honor.view
{
    /// <summary>
    /// The fear tab of the reputation dialog.
    /// </summary>
    public class FearTabView : ATabView
    {
    }
}
