/*
 * Registers the hero selection dialog with the injection framework. The dialog view is bound to
 * its mediator, and HeroSelectedSignal is bound as a singleton, so its dispatcher and its
 * listeners share one instance. Each method runs the base bindings first.
 */
using Assets.Source.com.elroria.warlands.gameplay.heroSelector.vos;
using com.elroria.warlands.gameplay.heroSelector.controller.signals;
using com.elroria.warlands.gameplay.heroSelector.view;
using com.elroria.warlands.gameplay.network.controller;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroSelector.config
{
    public class HeroSelectConfigCommand : AGameplayConfig
    {
        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            base.SetupMediatorBindings(mediationBinder);
            mediationBinder.BindView<HeroSelectDialogView>().To<HeroSelectDialogMediator>();
        }

        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            base.SetupBindings(injectionBinder);
            injectionBinder.Bind<HeroSelectedSignal>().To<HeroSelectedSignal>().ToSingleton();
        }
    }
}
