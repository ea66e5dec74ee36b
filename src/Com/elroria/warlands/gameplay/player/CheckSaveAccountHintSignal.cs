using com.elroria.warlands.restriction;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.player
{
    /// <summary>
    /// Carries the restrictable feature to check; runs CheckSaveAccountHintCommand.
    /// </summary>
    public class CheckSaveAccountHintSignal : Signal<RestrictableFeature>
    {
    }
}
