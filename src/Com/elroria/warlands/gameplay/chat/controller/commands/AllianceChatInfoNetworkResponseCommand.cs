/*
 * Loads the alliance chat history sent by the server. On an OK status, each received message
 * becomes a ChatMessageVO and goes into ChatModel in the order sent, followed by one
 * ChatMessagesUpdatedSignal per message. Any other status is ignored and the model is left
 * unchanged.
 */
using com.elroria.warlands.gameplay.chat.controller.signals;
using com.elroria.warlands.gameplay.chat.model;
using com.elroria.warlands.gameplay.chat.vos;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;
using Gen.Com.Elroria.Warlands.Base.Data.Chat;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using DataStatusCodeType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DataStatusCodeType;

namespace com.elroria.warlands.gameplay.chat.controller.commands
{
    public class AllianceChatInfoNetworkResponseCommand : AGameServerMessageCommand<ResponseAllianceChatInfoNetwork>
    {
        [Inject]
        public ChatMessagesUpdatedSignal ChatMessagesUpdatedSignal { private get; set; }

        [Inject]
        public ChatModel ChatModel { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value == DataStatusCodeType.OK)
            {
                var chatMessages = MessageObject.Chat;

                // Each message goes through AddMessage, so a history longer than 100 keeps only
                // the newest 100 entries.
                for(int i = 0 ; i < chatMessages.Count ; i++)
                {
                    DataAllianceChatMessageNetwork message = chatMessages[i];

                    int senderId = message.SenderId;
                    string senderName = message.SenderName;
                    int sendingTime = message.SendingTime;
                    string text = message.Text;

                    var chatMessage = new ChatMessageVO(senderId, senderName, sendingTime, text);
                    ChatModel.AddMessage(chatMessage);
                    // Dispatching inside the loop means listeners, such as the open extended chat
                    // view, are notified once per message, not once per batch.
                    ChatMessagesUpdatedSignal.Dispatch(chatMessage);
                }
            }
        }
    }
}
