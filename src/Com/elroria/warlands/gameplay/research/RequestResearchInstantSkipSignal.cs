using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.research
{
    /// <summary>
    /// Dispatched when the player asks to research the level with this id and finish it at once.
    /// </summary>
    public class RequestResearchInstantSkipSignal : Signal<int>
    {
    }
}
