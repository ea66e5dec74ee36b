/*
 * Opening the dialog subscribes the view to happiness updates and then fills it at once from the
 * model's stored value, so it shows data before any update arrives; closing removes that
 * subscription.
 */
using com.elroria.warlands.gameplay.header;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.happiness
{
    /// <summary>
    /// Shows the own castle's latest happiness in the happiness dialog, again on every update.
    /// </summary>
    public class HappinessDialogMediator : ADialogMediator<HappinessDialogView>
    {
        [Inject]
        public HappinessModel HappinessModel { private get; set; }

        [Inject]
        public HappinessUpdatedSignal HappinessUpdatedSignal { private get; set; }

        protected override void OnOpen()
        {
            HappinessUpdatedSignal.AddListener(View.SetHappinessInformation);
            View.SetHappinessInformation(HappinessModel.HappinessInformation);
        }

        protected override void OnClose()
        {
            // Removes the handler added in OnOpen, so a closed view gets no further updates.
            HappinessUpdatedSignal.RemoveListener(View.SetHappinessInformation);
        }
    }
}
