/*
 * Triggers ResetAllianceChatCommand, clearing stored messages and closing the extended chat.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.chat.controller.signals
{
    public class ResetAllianceChatSignal : Signal {}
}
