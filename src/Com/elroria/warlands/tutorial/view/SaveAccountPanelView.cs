using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.tutorial.view
{
    /// <summary>
    /// The save-account hint on the HUD panel layer ("SaveAccountPanel"); opened by
    /// CheckSaveAccountHintCommand.
    /// </summary>
    public class SaveAccountPanelView : APanelScreenView
    {
    }
}
