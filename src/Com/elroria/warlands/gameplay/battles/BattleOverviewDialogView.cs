/*
 * Tabbed screen view for the battle overview dialog, adding no behaviour.
 */
namespace com.elroria.warlands.gameplay.battles
{
    using com.elroria.warlands.commons.view.dialog.tabDialog;

    public class BattleOverviewDialogView : ATabbedDialogScreenView
    {
    }
}
