using strange.extensions.signal.impl;

namespace com.elroria.warlands.tutorial
{
    /// <summary>
    /// One instance per tutorial action type, bound to that action's command; carries the action's
    /// payload from the tutorial configuration.
    /// </summary>
    public class TutorialActionSignal : Signal<object>
    {
    }
}
