/*
 * Carries a weather effect and whether it should now be shown or hidden.
 */
using com.elroria.warlands.locationViewEffects.model;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.locationViewEffects.controller
{
    public class WeatherEffectStatusUpdatedSignal : Signal<WeatherEffect, bool>
    {
    }
}
