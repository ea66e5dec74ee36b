using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.gameplay.outposts
{
    /// <summary>
    /// On abandon closes the dialog and runs the action that the opener postponed (the ring menu's
    /// move, attack, support or return that takes the hero off the outpost).
    /// </summary>
    public class AbandonOutpostDialogMediator : ADialogMediator<AbandonOutpostDialogView, AbandonOutpostDialogScreenPropertiesVO>
    {
        protected override void OnOpen()
        {
            View.AbandonClicked = OnAbandonClicked;
        }

        protected override void OnClose()
        {
            View.AbandonClicked = null;
        }

        protected override void OnDialogPropertiesUpdate()
        {
        }

        private void OnAbandonClicked()
        {
            GenericEvent abandonAction = CurrentProperties.AbandonAction;
            RequestClose();
            abandonAction.Fire();
        }
    }
}
