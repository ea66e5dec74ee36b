/*
 * Drives the battle overview tabbed dialog; when its properties ask for the battle tab first, it
 * switches to the tab at index 1.
 */
namespace com.elroria.warlands.gameplay.battles
{
    using com.elroria.warlands.commons.view.dialog.tabDialog;

    public class BattleOverviewDialogMediator : ATabbedDialogMediator<BattleOverviewDialogView, BattleOverviewDialogPropertiesVO>
    {
        protected override void OnDialogOpen()
        {
        }

        protected override void OnTabbedDialogPropertiesUpdate()
        {
            if (CurrentProperties.BattleTabPreSelected)
            {
                View.ChangeTab(1);
            }
        }

        protected override void OnDialogClose()
        {
            
        }
    }
}
