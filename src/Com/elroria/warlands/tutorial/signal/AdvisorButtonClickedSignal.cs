using strange.extensions.signal.impl;

namespace com.elroria.warlands.tutorial.signal
{
    /// <summary>
    /// Dispatched with no payload when the advisor's button was clicked.
    /// </summary>
    public class AdvisorButtonClickedSignal : Signal
    {
    }
}
