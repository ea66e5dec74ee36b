using com.elroria.warlands.restriction;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.player
{
    /// <summary>
    /// Carries the restrictable feature to check; runs CheckPlayerNameForceDialogCommand.
    /// </summary>
    public class CheckPlayerNameForceDialogSignal : Signal<RestrictableFeature>
    {
    }
}
