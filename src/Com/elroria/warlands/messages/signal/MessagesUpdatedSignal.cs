using strange.extensions.signal.impl;

namespace com.elroria.warlands.messages.signal
{
    /// <summary>
    /// Dispatched with no payload when the messages were updated.
    /// </summary>
    public class MessagesUpdatedSignal : Signal
    {
    }
}
