/*
 * Triggers CreateAllianceChatCommand, which requests alliance members before showing chat.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.chat.controller.signals
{
    public class CreateAllianceChatSignal : Signal {}
}
