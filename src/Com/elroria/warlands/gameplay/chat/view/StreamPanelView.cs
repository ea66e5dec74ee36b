using com.elroria.warlands.gameplay.chat.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.chat.view
{
    /// <summary>
    /// The mini chat on the HUD ("StreamPanel"): the alliance chat's last message; a click opens
    /// the extended chat.
    /// </summary>
    public class StreamPanelView : APanelScreenView
    {
        public event GenericEvent OpenChatClickedEvent;

        [SerializeField]
        private Text lastMessageText;

        public void ShowMessage(ChatMessageVO message)
        {
            lastMessageText.text = message != null ? message.SenderName + ": " + message.Text : string.Empty;
        }

        public void UI_OnOpenChatClicked()
        {
            OpenChatClickedEvent.Fire();
        }
    }
}
