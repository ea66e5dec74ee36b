/*
 * Connects the sun view to weather status signals. While registered it forwards only Sun status
 * changes to the view's SetActivity; on removal it asks the view to hide the effect and stops
 * listening.
 */
using com.elroria.warlands.locationViewEffects.controller;
using com.elroria.warlands.locationViewEffects.model;
using strange.extensions.mediation.impl;

namespace com.elroria.warlands.effects.view.sun
{
    public class SunEffectMediator : Mediator
    {
        [Inject]
        public SunEffectView EffectView { private get; set; }

        [Inject]
        public WeatherEffectStatusUpdatedSignal WeatherEffectStatusUpdatedSignal { private get; set; }

        public override void OnRegister()
        {
            WeatherEffectStatusUpdatedSignal.AddListener(OnWeatherStatusUpdated);
        }

        private void OnWeatherStatusUpdated(WeatherEffect effect, bool active)
        {
            if(effect == WeatherEffect.Sun)
            {
                EffectView.SetActivity(active);
            }
        }

        public override void OnRemove()
        {
            // Requests hiding before unsubscribing, so a sun left active by the last signal is not
            // kept as the pending state.
            EffectView.SetActivity(false);
            WeatherEffectStatusUpdatedSignal.RemoveListener(OnWeatherStatusUpdated);
        }
    }
}
