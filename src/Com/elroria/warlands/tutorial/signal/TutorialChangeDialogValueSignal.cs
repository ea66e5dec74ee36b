using strange.extensions.signal.impl;

namespace com.elroria.warlands.tutorial.signal
{
    /// <summary>
    /// Carries a slider value that the tutorial sets in an open dialog.
    /// </summary>
    public class TutorialChangeDialogValueSignal : Signal<float>
    {
    }
}
