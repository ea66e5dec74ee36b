/*
 * Strange configuration for the 3D preview shown in the UI. It pairs the preview view with its
 * mediator and binds the preview signals, three of them explicitly as singletons, so dispatchers
 * and the mediator's listeners share the same signal objects.
 */
using com.elroria.warlands.gameplay.ui3DPreview.signal;
using com.elroria.warlands.gameplay.ui3DPreview.view;
using com.elroria.warlands.startup.strange;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.gameplay.ui3DPreview.config
{
    public class Camera3DToUIConfig : AStrangeConfig
    {
        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            base.SetupMediatorBindings(mediationBinder);

            mediationBinder.BindView<Camera3DToUIViewController>().To<Camera3DToUIMediator>();
        }

        public override void SetupBindings(strange.extensions.injector.api.IInjectionBinder injectionBinder)
        {
            base.SetupBindings(injectionBinder);

            injectionBinder.Bind<Show3DTilePreviewSignal>().To<Show3DTilePreviewSignal>().ToSingleton();
            injectionBinder.Bind<ShowHeroPreviewSignal>().To<ShowHeroPreviewSignal>().ToSingleton();
            injectionBinder.Bind<Clear3DPreviewSignal>().To<Clear3DPreviewSignal>().ToSingleton();
            // Bound through the base class helper instead of the explicit chain used above.
            BindSingleton<ShowGameObjects3DPreviewSignal>(injectionBinder);
        }
    }
}
