using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// Dispatched with no payload by HeroDialogMediator when the hero overview changed.
    /// </summary>
    public class HeroOverviewChangedSignal : Signal
    {
    }
}
