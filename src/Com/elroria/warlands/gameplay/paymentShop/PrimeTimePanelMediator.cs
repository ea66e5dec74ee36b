/*
 * Keeps the HUD prime time panel in step with the special event model. On open it subscribes to
 * the view's click and to event updates, and shows the current prime time at once. On close it
 * removes both subscriptions.
 */
using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.specialEventSystem.signal;
using com.elroria.warlands.tracking.enums;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// Shows the running prime time (global or private), again whenever the special events change,
    /// and opens the shop from it.
    /// </summary>
    public class PrimeTimePanelMediator : APanelMediator<PrimeTimePanelView>
    {
        [Inject]
        public SpecialEventModel SpecialEventModel { private get; set; }

        [Inject]
        public UpdatedSpecialEventsSignal UpdatedSpecialEventsSignal { private get; set; }

        [Inject]
        public OpenShopDialogSignal OpenShopDialogSignal { private get; set; }

        protected override void OnOpen()
        {
            View.Clicked += OnClicked;
            UpdatedSpecialEventsSignal.AddListener(UpdatePrimeTime);
            UpdatePrimeTime();
        }

        protected override void OnClose()
        {
            View.Clicked -= OnClicked;
            UpdatedSpecialEventsSignal.RemoveListener(UpdatePrimeTime);
        }

        private void UpdatePrimeTime()
        {
            // GetPrimeTime may return null. The view then hides its content, so no null check is
            // needed here.
            View.SetPrimeTime(SpecialEventModel.GetPrimeTime());
        }

        private void OnClicked()
        {
            // Opens the shop through OpenShopDialogCommand, with Undefined as the click source.
            OpenShopDialogSignal.Dispatch(PaymentShopClickSource.Undefined);
        }
    }
}
