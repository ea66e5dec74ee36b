/*
 * Base mediator for layer views that, while registered, forwards the injected UI load-test signal
 * to the view's EnableLoadTest.
 */
namespace com.elroria.warlands.uiSystem
{
    public class ALayerMediator<TView> : strange.extensions.mediation.impl.Mediator where TView : ALayerView
    {
        [Inject]
        public TView View { protected get; set; }

        [Inject]
        public EnableUILoadTestSignal EnableUILoadTestSignal { protected get; set; }

        public override void OnRegister()
        {
            base.OnRegister();

            EnableUILoadTestSignal.AddListener(OnEnableUILoadTestSignal);
        }

        public override void OnRemove()
        {
            base.OnRemove();

            // Removing the listener stops a removed view from receiving load-test requests.
            EnableUILoadTestSignal.RemoveListener(OnEnableUILoadTestSignal);
        }

        void OnEnableUILoadTestSignal()
        {
            View.EnableLoadTest();
        }
    }
}
