/*
 * Carries each chat message newly added to ChatModel to its listeners.
 */
using com.elroria.warlands.gameplay.chat.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.chat.controller.signals
{
    public class ChatMessagesUpdatedSignal : Signal<ChatMessageVO> {}
}
