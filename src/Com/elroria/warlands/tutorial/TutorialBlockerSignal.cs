using strange.extensions.signal.impl;

namespace com.elroria.warlands.tutorial
{
    /// <summary>
    /// Carries whether the tutorial input blocker is active.
    /// </summary>
    public class TutorialBlockerSignal : Signal<bool>
    {
    }
}
