using com.elroria.warlands.tutorial.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.tutorial
{
    /// <summary>
    /// Carries what the advisor should show.
    /// </summary>
    public class ShowAdvisorSignal : Signal<AdvisorVO>
    {
    }
}
