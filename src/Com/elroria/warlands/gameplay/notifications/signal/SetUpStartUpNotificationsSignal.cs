using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.notifications.signal
{
    /// <summary>
    /// Dispatched with no payload by LocationSceneController to set up the notifications shown at start.
    /// </summary>
    public class SetUpStartUpNotificationsSignal : Signal
    {
    }
}
