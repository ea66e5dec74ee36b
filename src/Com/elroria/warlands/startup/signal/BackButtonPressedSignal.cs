using strange.extensions.signal.impl;

namespace com.elroria.warlands.startup.signal
{
    /// <summary>
    /// Dispatched with no payload when the device's back button is pressed.
    /// </summary>
    public class BackButtonPressedSignal : Signal
    {
    }
}
