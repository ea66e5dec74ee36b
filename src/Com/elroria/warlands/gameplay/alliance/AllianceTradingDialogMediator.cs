/*
 * Mediator for the alliance trading tabbed dialog. Its open, properties-update and close hooks are
 * empty, so everything it does comes from the ATabbedDialogMediator base.
 */
using com.elroria.warlands.commons.view.dialog.tabDialog;

namespace com.elroria.warlands.gameplay.alliance
{
    public class AllianceTradingDialogMediator : ATabbedDialogMediator<AllianceTradingDialogView, AllianceTradingDialogPropertiesVO>
    {

        protected override void OnDialogOpen()
        {
        }

        protected override void OnTabbedDialogPropertiesUpdate()
        {
        }

        protected override void OnDialogClose()
        {
        }
    }
}
