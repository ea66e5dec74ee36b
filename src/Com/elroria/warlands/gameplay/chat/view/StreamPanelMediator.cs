/*
 * Ties the mini chat view to the chat model while the panel is open. OnOpen subscribes the click
 * event and the messages-updated signal, then shows ChatModel.LastMessage at once so the panel is
 * filled before any update arrives.
 */
using com.elroria.warlands.gameplay.chat.controller.signals;
using com.elroria.warlands.gameplay.chat.model;
using com.elroria.warlands.gameplay.chat.vos;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.chat.view
{
    /// <summary>
    /// Keeps the mini chat's message up to date and opens the extended chat on a click.
    /// </summary>
    public class StreamPanelMediator : APanelMediator<StreamPanelView>
    {
        [Inject]
        public ChatModel ChatModel { private get; set; }

        [Inject]
        public ChatMessagesUpdatedSignal ChatMessagesUpdatedSignal { private get; set; }

        [Inject]
        public SwitchToExtendedChatSignal SwitchToExtendedChatSignal { private get; set; }

        protected override void OnOpen()
        {
            View.OpenChatClickedEvent += SwitchToExtendedChatSignal.Dispatch;
            ChatMessagesUpdatedSignal.AddListener(View.ShowMessage);
            View.ShowMessage(ChatModel.LastMessage);
        }

        protected override void OnClose()
        {
            // The same method groups added in OnOpen are removed here, so a closed panel gets
            // neither clicks nor updates.
            View.OpenChatClickedEvent -= SwitchToExtendedChatSignal.Dispatch;
            ChatMessagesUpdatedSignal.RemoveListener(View.ShowMessage);
        }
    }
}
