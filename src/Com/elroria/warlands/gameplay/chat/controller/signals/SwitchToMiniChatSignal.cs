/*
 * Triggers SwitchToMiniChatCommand to close the extended chat panel.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.chat.controller.signals
{
    public class SwitchToMiniChatSignal : Signal {}
}
