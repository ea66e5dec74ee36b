/*
 * Shared store of alliance chat messages and chat UI flags, kept as a rolling list of at most 100
 * messages in arrival order. It also holds whether the extended chat is open and whether a chat
 * was requested.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.chat.vos;

namespace com.elroria.warlands.gameplay.chat.model
{
    public class ChatModel
    {
        private readonly IList<ChatMessageVO> chatMessages;
        private readonly int MaxMessageCache = 100;

        public ChatModel()
        {
            chatMessages = new List<ChatMessageVO>();
        }

        public bool IsExtendedChatShown { get; set; }

        public bool ChatRequested { get; set; }

        public IList<ChatMessageVO> ChatMessages { get { return chatMessages; } }

        public void AddMessage(ChatMessageVO message)
        {
            chatMessages.Add(message);

            // Trims from the front after adding, e.g. the 101st message pushes out the oldest,
            // leaving 100.
            if(chatMessages.Count > MaxMessageCache)
            {
                chatMessages.RemoveAt(0);
            }
        }

        public ChatMessageVO LastMessage
        {
            // Returns null when the list is empty.
            get { return chatMessages.Count > 0 ? chatMessages[chatMessages.Count - 1] : null; }
        }

        public void RemoveAllChatMessages()
        {
            chatMessages.Clear();
        }
    }
}
