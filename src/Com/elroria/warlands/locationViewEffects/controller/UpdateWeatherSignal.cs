/*
 * Parameterless signal that RainEffectMediator dispatches when it registers.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.locationViewEffects.controller
{
    public class UpdateWeatherSignal : Signal
    {
    }
}
