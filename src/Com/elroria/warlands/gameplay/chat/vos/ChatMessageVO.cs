namespace com.elroria.warlands.gameplay.chat.vos
{
    /// <summary>
    /// One alliance chat message: who sent it, when (server time in seconds) and its text.
    /// </summary>
    public class ChatMessageVO
    {
        public ChatMessageVO(int senderId, string senderName, int sendingTime, string text)
        {
            SenderId = senderId;
            SenderName = senderName;
            SendingTime = sendingTime;
            Text = text;
        }

        public int SenderId { get; private set; }

        public string SenderName { get; private set; }

        public int SendingTime { get; private set; }

        public string Text { get; private set; }
    }
}
