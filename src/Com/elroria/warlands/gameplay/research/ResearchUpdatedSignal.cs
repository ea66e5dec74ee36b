using Assets.Source.com.elroria.warlands.gameplay.research;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.research
{
    /// <summary>
    /// Dispatched with a research whose level or running state changed.
    /// </summary>
    public class ResearchUpdatedSignal : Signal<ResearchVO>
    {
    }
}
