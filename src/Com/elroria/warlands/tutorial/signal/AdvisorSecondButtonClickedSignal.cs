using strange.extensions.signal.impl;

namespace com.elroria.warlands.tutorial.signal
{
    /// <summary>
    /// Dispatched with no payload when the advisor's second button was clicked.
    /// </summary>
    public class AdvisorSecondButtonClickedSignal : Signal
    {
    }
}
