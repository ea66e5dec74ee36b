using strange.extensions.signal.impl;

namespace com.elroria.warlands.tutorial.signal
{
    /// <summary>
    /// Dispatched to show the tutorial spotlight; the counterpart of TutorialSpotlightOffSignal.
    /// </summary>
    public class TutorialSpotlightSignal : Signal
    {
    }
}
