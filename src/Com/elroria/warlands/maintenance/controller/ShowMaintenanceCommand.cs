/*
 * Opens the dialog registered as "MaintenanceDialog" with layout "Default" and no payload.
 * DialogPriority.ForceForeground places it above other dialogs.
 */
using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;

namespace com.elroria.warlands.maintenance.controller
{
    public class ShowMaintenanceCommand : Command
    {
        [Inject]
        public OpenDialogSignal OpenDialogSignal { private get; set; }

        public override void Execute()
        {
            ScreenIdentifier mediatorIdentifier = new ScreenIdentifier("MaintenanceDialog", "Default");
            OpenDialogVO openDialogVo = new OpenDialogVO(mediatorIdentifier, null);
            OpenDialogSignal.Dispatch(openDialogVo, DialogPriority.ForceForeground);
        }
    }
}
