using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.tutorial.view
{
    /// <summary>
    /// The save-account hint on the HUD panel layer ("SaveAccountPanel"); opened by
    /// CheckSaveAccountHintCommand. Its button raises HintClicked.
    /// </summary>
    public class SaveAccountPanelView : APanelScreenView
    {
        public event GenericEvent HintClicked;

        // Call from HUD
        public void UI_OnHintClicked()
        {
            HintClicked.Fire();
        }
    }
}
