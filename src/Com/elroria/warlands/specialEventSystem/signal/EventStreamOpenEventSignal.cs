using strange.extensions.signal.impl;

namespace com.elroria.warlands.specialEventSystem.signal
{
    /// <summary>
    /// Carries the name of the event to open; runs EventStreamOpenEventCommand.
    /// </summary>
    public class EventStreamOpenEventSignal : Signal<string>
    {
    }
}
