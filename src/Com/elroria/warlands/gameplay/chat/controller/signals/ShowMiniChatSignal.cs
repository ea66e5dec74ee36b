/*
 * Its bool payload is passed to ShowMiniChatCommand when dispatched.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.chat.controller.signals
{
    public class ShowMiniChatSignal : Signal<bool> { }
}
