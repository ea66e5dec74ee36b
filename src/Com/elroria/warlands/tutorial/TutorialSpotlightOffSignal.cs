using strange.extensions.signal.impl;

namespace com.elroria.warlands.tutorial
{
    /// <summary>
    /// Dispatched with no payload to hide the tutorial spotlight.
    /// </summary>
    public class TutorialSpotlightOffSignal : Signal
    {
    }
}
