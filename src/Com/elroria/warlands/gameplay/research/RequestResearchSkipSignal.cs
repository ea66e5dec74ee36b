using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.research
{
    /// <summary>
    /// Dispatched when the player asks to finish the running research of this level id at once.
    /// </summary>
    public class RequestResearchSkipSignal : Signal<int>
    {
    }
}
