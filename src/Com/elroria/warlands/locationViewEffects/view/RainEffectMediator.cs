/*
 * Connects the rain view to weather status signals and forwards only Rain changes to it. On
 * removal it asks the view to hide the rain before unsubscribing.
 */
using com.elroria.warlands.locationViewEffects.controller;
using com.elroria.warlands.locationViewEffects.model;
using strange.extensions.mediation.impl;

namespace com.elroria.warlands.locationViewEffects.view
{
    public class RainEffectMediator : Mediator
    {
        [Inject]
        public RainEffectView EffectView { private get; set; }

        [Inject]
        public WeatherEffectStatusUpdatedSignal WeatherEffectStatusUpdatedSignal { private get; set; }

        [Inject]
        public UpdateWeatherSignal UpdateWeatherSignal { private get; set; }

        public override void OnRegister()
        {
            WeatherEffectStatusUpdatedSignal.AddListener(OnWeatherStatusUpdated);

            // Unlike SunEffectMediator, registering the rain view also dispatches
            // UpdateWeatherSignal.
            UpdateWeatherSignal.Dispatch();
        }

        private void OnWeatherStatusUpdated(WeatherEffect effect, bool active)
        {
            if(effect == WeatherEffect.Rain)
            {
                EffectView.SetActivity(active);
            }
        }

        public override void OnRemove()
        {
            // The view applies this request on its next Update, if it still receives one.
            EffectView.SetActivity(false);
            WeatherEffectStatusUpdatedSignal.RemoveListener(OnWeatherStatusUpdated);
        }
    }
}
