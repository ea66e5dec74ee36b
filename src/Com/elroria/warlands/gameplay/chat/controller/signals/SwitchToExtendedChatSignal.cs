/*
 * Triggers SwitchToExtendedChatCommand to open the extended chat panel.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.chat.controller.signals
{
    public class SwitchToExtendedChatSignal : Signal {}
}
