using System.Collections.Generic;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.messages.vo
{
    /// <summary>
    /// Opens a read dialog on one message, with the ids of the list it was opened from so the
    /// dialog can step to the previous and next message.
    /// </summary>
    public class MessageReadPropertiesVO : IScreenPropertiesVO
    {
        public MessageReadPropertiesVO(int messageVO, List<int> filteredMessages)
        {
            MessageVO = messageVO;
            FilteredMessages = filteredMessages;
        }

        /// <summary>
        /// The id of the message to show.
        /// </summary>
        public int MessageVO { get; private set; }

        public List<int> FilteredMessages { get; private set; }
    }
}
