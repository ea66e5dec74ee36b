using strange.extensions.signal.impl;

namespace com.elroria.warlands.tutorial.signal
{
    /// <summary>
    /// Carries the result of a player name change. PlayerConfig binds it as a singleton, so the
    /// response to the name change and the name dialog share one instance.
    /// </summary>
    public class ChangePlayerNameSignal : Signal<ChangePlayerNameErrorType>
    {
    }
}
