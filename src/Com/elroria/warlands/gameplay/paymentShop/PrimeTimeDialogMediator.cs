using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.specialEventSystem.model.vos;
using com.elroria.warlands.specialEventSystem.signal;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// Shows the running prime time (global or private), again whenever the special events change;
    /// the dialog closes when no prime time runs any more.
    /// </summary>
    public class PrimeTimeDialogMediator : ADialogMediator<PrimeTimeDialogView>
    {
        [Inject]
        public SpecialEventModel SpecialEventModel { private get; set; }

        [Inject]
        public UpdatedSpecialEventsSignal UpdatedSpecialEventsSignal { private get; set; }

        protected override void OnOpen()
        {
            UpdatedSpecialEventsSignal.AddListener(ShowPrimeTime);
            ShowPrimeTime();
        }

        protected override void OnClose()
        {
            UpdatedSpecialEventsSignal.RemoveListener(ShowPrimeTime);
        }

        private void ShowPrimeTime()
        {
            SpecialEventVO primeTime = SpecialEventModel.GetPrimeTime();
            if (primeTime == null)
            {
                RequestClose();
                return;
            }
            View.SetPrimeTime(primeTime);
        }
    }
}
