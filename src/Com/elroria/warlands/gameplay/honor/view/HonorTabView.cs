using com.elroria.warlands.commons.view.dialog.tabDialog;

namespace com.elroria.warlands.gameplay.honor.view
{
    /// <summary>
    /// The honor tab of the reputation dialog.
    /// </summary>
    public class HonorTabView : ATabView
    {
    }
}
