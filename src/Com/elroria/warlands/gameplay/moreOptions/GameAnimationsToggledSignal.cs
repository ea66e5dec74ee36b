using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.moreOptions
{
    /// <summary>
    /// Carries whether game animations are enabled; LoginFinishedCommand dispatches the saved setting.
    /// </summary>
    public class GameAnimationsToggledSignal : Signal<bool>
    {
    }
}
