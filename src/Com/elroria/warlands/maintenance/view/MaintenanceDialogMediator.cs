/*
 * Mediator for the maintenance dialog view. It adds no behaviour on open, close, or focus changes
 * and relies entirely on the base dialog mediator.
 */
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.maintenance.view
{
    public class MaintenanceDialogMediator : ADialogMediator<MaintenanceDialogView>
    {
        protected override void OnOpen()
        {}

        protected override void OnClose()
        {}

        protected override void OnFocusBack()
        {}

        protected override void OnFocusLost()
        {}        
    }
}
