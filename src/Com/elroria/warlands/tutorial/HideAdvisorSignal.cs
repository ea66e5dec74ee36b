using strange.extensions.signal.impl;

namespace com.elroria.warlands.tutorial
{
    /// <summary>
    /// Dispatched with no payload to hide the tutorial advisor.
    /// </summary>
    public class HideAdvisorSignal : Signal
    {
    }
}
