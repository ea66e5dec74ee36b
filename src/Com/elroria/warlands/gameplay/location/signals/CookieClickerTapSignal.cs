/*
 * Parameterless StrangeIoC signal; listeners receive no data when it is dispatched.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals
{
    public class CookieClickerTapSignal : Signal
    {
    }
}
