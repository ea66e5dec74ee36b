using strange.extensions.signal.impl;

namespace com.elroria.warlands.specialEventSystem.signal
{
    /// <summary>
    /// Dispatched with no payload when the special events were updated.
    /// </summary>
    public class UpdatedSpecialEventsSignal : Signal
    {
    }
}
