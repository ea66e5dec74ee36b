/*
 * Tabbed dialog view for alliance trading whose awake hook adds nothing to the base view.
 */
using com.elroria.warlands.commons.view.dialog.tabDialog;

namespace com.elroria.warlands.gameplay.alliance
{
    public class AllianceTradingDialogView : ATabbedDialogScreenView
    {

        protected override void DialogAwake()
        {
        }
    }
}
