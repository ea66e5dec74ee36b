/*
 * Handles the server's reply to posting in alliance chat. On an OK status, the returned message is
 * wrapped as a ChatMessageVO, stored in ChatModel (so the 100-message cap applies) and dispatched
 * on ChatMessagesUpdatedSignal. The open extended chat view adds it through that signal. Other
 * statuses add nothing.
 */
using com.elroria.warlands.gameplay.chat.controller.signals;
using com.elroria.warlands.gameplay.chat.model;
using com.elroria.warlands.gameplay.chat.vos;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using DataStatusCodeType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DataStatusCodeType;

namespace com.elroria.warlands.gameplay.chat.controller.commands
{
    public class PostInAllianceChatNetworkResponseCommand : AGameServerMessageCommand<ResponsePostInAllianceChatNetwork>
    {
        [Inject]
        public ChatMessagesUpdatedSignal ChatMessagesUpdatedSignal { private get; set; }

        [Inject]
        public ChatModel ChatModel { private get; set; }

        public override void HandleResponse()
        {
            if(MessageObject.StatusCode.Value == DataStatusCodeType.OK)
            {
                int senderId = MessageObject.ChatMessage.SenderId;
                string senderName = MessageObject.ChatMessage.SenderName;
                int sendingTime = MessageObject.ChatMessage.SendingTime;
                string text = MessageObject.ChatMessage.Text;

                var message = new ChatMessageVO(senderId, senderName, sendingTime, text);
                ChatModel.AddMessage(message);

                ChatMessagesUpdatedSignal.Dispatch(message);
            }
        }
    }
}
