using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.moreOptions
{
    /// <summary>
    /// Carries whether screen animations are enabled; LoginFinishedCommand dispatches the saved setting.
    /// </summary>
    public class ScreenAnimationsToggledSignal : Signal<bool>
    {
    }
}
