using com.elroria.warlands.commons.view.dialog.tabDialog;
using com.elroria.warlands.gameplay.reputation.vos;

namespace com.elroria.warlands.gameplay.honor.view
{
    /// <summary>
    /// Opens the tab of the reputation that OpenReputationDialogCommand passed; without properties
    /// the dialog keeps its first accessible tab.
    /// </summary>
    public class ReputationDialogMediator : ATabbedDialogMediator<ReputationDialogView, ReputationDialogProperties>
    {
        protected override void OnDialogOpen()
        {
        }

        protected override void OnDialogClose()
        {
        }

        protected override void OnTabbedDialogPropertiesUpdate()
        {
            if (CurrentProperties != null)
            {
                View.ChangeTab((int)CurrentProperties.ReputationType);
            }
        }
    }
}
