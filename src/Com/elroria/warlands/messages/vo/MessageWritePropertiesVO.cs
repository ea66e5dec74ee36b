using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.messages.vo
{
    /// <summary>
    /// Opens the write dialog addressed to a player (a reply keeps the subject), or to the own
    /// alliance as a mass mail.
    /// </summary>
    public class MessageWritePropertiesVO : IScreenPropertiesVO
    {
        public MessageWritePropertiesVO(string playerName)
        {
            PlayerName = playerName;
        }

        public MessageWritePropertiesVO(string playerName, string subject)
        {
            PlayerName = playerName;
            Subject = subject;
        }

        public MessageWritePropertiesVO(string playerName, bool isMassMail)
        {
            PlayerName = playerName;
            IsMassMail = isMassMail;
        }

        public string PlayerName { get; private set; }

        public string Subject { get; private set; }

        public bool IsMassMail { get; private set; }
    }
}
