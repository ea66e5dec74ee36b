using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.research
{
    /// <summary>
    /// Dispatched when the player asks to start researching the research level with this id.
    /// </summary>
    public class RequestResearchStartSignal : Signal<int>
    {
    }
}
