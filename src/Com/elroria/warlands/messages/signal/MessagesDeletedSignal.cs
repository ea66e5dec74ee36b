using System.Collections.Generic;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.messages.signal
{
    /// <summary>
    /// Carries the ids of the deleted messages.
    /// </summary>
    public class MessagesDeletedSignal : Signal<List<int>>
    {
    }
}
