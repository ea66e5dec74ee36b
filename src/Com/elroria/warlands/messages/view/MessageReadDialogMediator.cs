/*
 * Drives the message reading dialog by keeping a list of mail ids and an index into it, and
 * drawing the message at that index from MessagesModel. New dialog properties reset the list and
 * index and call SetUpView, which also runs whenever MessagesUpdatedSignal fires. Missing bodies
 * are requested from the server. A sender's alliance name is fetched through a player info request
 * followed by an alliance info request. Deleting sends a request, and the entry leaves the list
 * when MessagesDeletedSignal arrives; the dialog closes when the list runs out or the message is
 * gone from the model.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.alliance.signals.request;
using com.elroria.warlands.gameplay.alliance.view.allianceInfo;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.messages.model;
using com.elroria.warlands.messages.signal;
using com.elroria.warlands.messages.vo;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Gen.Com.Elroria.Warlands.Base.Constant;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player;
using Gen.Com.Elroria.Warlands.Protocol.Request.Mail;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using SilentOrbit.ProtocolBuffers;

namespace com.elroria.warlands.messages.view
{
    public class MessageReadDialogMediator : ADialogMediator<MessageReadDialogView, MessageReadPropertiesVO>
    {
        [Inject]
        public MessagesModel MessagesModel { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        [Inject]
        public MessagesUpdatedSignal MessagesUpdatedSignal { private get; set; }

        [Inject]
        public OpenAllianceInfoDialogSignal OpenAllianceInfoDialogSignal { private get; set; }

        [Inject]
        public ChangedAllianceSignal ChangedAllianceSignal { private get; set; }

        [Inject]
        public OpenPlayerInfoDialogSignal OpenPlayerInfoDialogSignal { private get; set; }

        [Inject]
        public MessagesDeletedSignal MessagesDeletedSignal { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        /// <summary>
        /// Position of the shown message in readMessages; Next and Prev move it, and removal steps
        /// it back when the last entry goes.
        /// </summary>
        private int currentMsgIndex;
        /// <summary>
        /// Mail ids the dialog pages through. It is the same list object as
        /// CurrentProperties.FilteredMessages, so removals here change that list too.
        /// </summary>
        private List<int> readMessages;
        /// <summary>
        /// Mail id whose sender alliance name is being fetched. Each response callback resets it
        /// from its own captured id before SetAllianceName reads it, so a reply for an earlier
        /// message still updates that message.
        /// </summary>
        private int subHeaderMailId;

        protected override void OnOpen()
        {
            // Listeners added here are removed in OnClose with the same method groups, and the two
            // lists must stay matched.
            MessagesUpdatedSignal.AddListener(SetUpView);
            ChangedAllianceSignal.AddListener(CheckAllianceInviteToRemove);
            View.DeleteMessageEvent += DeleteMessage;
            View.ReplyToMessageEvent += ReplyToMessage;
            View.NextMessageEvent += NextMessageClicked;
            View.PrevMessageEvent += PrevMessageClicked;
            View.ShowMessageSenderInfoEvent += InfoClicked;
            View.AcceptAllianceInviteEvent += AcceptAllianceInvite;
            // Refusing an invite is handled as deleting the invite mail.
            View.RefuseAllianceInviteEvent += DeleteMessage;
            MessagesDeletedSignal.AddListener(RemoveCurrentMessage);
            // Init builds the view's icon lookup that SetUp depends on, so it must run before any
            // SetUpView call.
            View.Init();
        }

        protected override void OnClose()
        {
            MessagesUpdatedSignal.RemoveListener(SetUpView);
            ChangedAllianceSignal.RemoveListener(CheckAllianceInviteToRemove);
            View.DeleteMessageEvent -= DeleteMessage;
            View.ReplyToMessageEvent -= ReplyToMessage;
            View.NextMessageEvent -= NextMessageClicked;
            View.PrevMessageEvent -= PrevMessageClicked;
            View.ShowMessageSenderInfoEvent -= InfoClicked;
            View.AcceptAllianceInviteEvent -= AcceptAllianceInvite;
            View.RefuseAllianceInviteEvent -= DeleteMessage;
            MessagesDeletedSignal.RemoveListener(RemoveCurrentMessage);
        }

        protected override void OnDialogPropertiesUpdate()
        {
            // A missing or empty list leaves nothing to show, so the dialog closes instead of
            // indexing into it.
            if (CurrentProperties.FilteredMessages == null ||
                CurrentProperties.FilteredMessages.Count == 0)
            {
                RequestClose();
                return;
            }

            readMessages = CurrentProperties.FilteredMessages;

            // Finds the entry equal to CurrentProperties.MessageVO; if none matches,
            // currentMsgIndex keeps the value it already had.
            for (int i = 0; i < readMessages.Count; i++)
            {
                if (readMessages[i] == CurrentProperties.MessageVO)
                {
                    currentMsgIndex = i;
                    break;
                }
            }

            SetUpView();
        }

        private void SetUpView()
        {
            // An out-of-range index closes the dialog only when at most one entry is left. For
            // example, after the only message is removed the index is -1 and the count is 0, so it
            // closes. With more entries it returns without redrawing.
            if (currentMsgIndex < 0 || currentMsgIndex >= readMessages.Count)
            {
                if (readMessages.Count <= 1)
                {
                    RequestClose();
                }
                return;
            }

            MessageVO currentMsg = MessagesModel.GetMessage(readMessages[currentMsgIndex]);

            // The id may no longer be in the model, and then there is nothing to draw.
            if (null == currentMsg)
            {
                RequestClose();
                return;
            }

            // For non-invite mail an empty body means the body was never loaded, so it is
            // requested and drawing waits for a later SetUpView call. A loaded body with no
            // sub-header starts the alliance-name lookup but still draws now.
            if (currentMsg.Type != DataMailTypeNetwork.DataMailTypeType.ALLIANCE_INVITE)
            {
                if (string.IsNullOrEmpty(currentMsg.Body))
                {
                    RetrieveMessageBody(currentMsg);
                    return;
                }
                else if (string.IsNullOrEmpty(currentMsg.SubHeader))
                {
                    RetrieveMessageSubHeader(currentMsg);
                }
            }
            else if (!currentMsg.IsRead)
            {
                RetrieveMessageBody(currentMsg);
            }

            View.SetUp(currentMsg);
            // Buttons stay enabled except at the ends of the list; with 3 entries and index 2,
            // Next is disabled and Prev is enabled.
            View.UpdateNextButton(!(currentMsgIndex == readMessages.Count - 1));
            View.UpdatePrevButton(!(currentMsgIndex == 0));
        }

        /// <summary>
        /// Requests the mail body with a LockConditionVO built with no arguments, so no response
        /// callback is attached here.
        /// </summary>
        private void RetrieveMessageBody(MessageVO currentMsg)
        {
            RequestMailBodyNetwork nwr = new RequestMailBodyNetwork
            {
                MailId = currentMsg.MailId
            };
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.MailBody, nwr, new LockConditionVO());
        }

        private void RetrieveMessageSubHeader(MessageVO currentMsg)
        {
            // Only PLAYER mail gets a sub-header, which is the sender's alliance name; other types
            // get nothing here.
            if (DataMailTypeNetwork.DataMailTypeType.PLAYER == currentMsg.Type)
            {
                // The id is captured now because currentMsgIndex may change before the reply
                // arrives.
                int mailId = readMessages[currentMsgIndex];
                GenericEvent<IProtoBuf> callback = response =>
                {
                    subHeaderMailId = mailId;
                    SetAllianceName(response);
                };
                SendPlayerInfoRequest(currentMsg.SenderId, callback);
            }
        }

        /// <summary>
        /// The callback travels inside the LockConditionVO and receives the player info response.
        /// </summary>
        private void SendPlayerInfoRequest(int playerID, GenericEvent<IProtoBuf> lockDelegate)
        {
            RequestPlayerInfoNetwork nwr = new RequestPlayerInfoNetwork
            {
                PlayerIdToRequest = playerID
            };
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.PlayerInfo, nwr, new LockConditionVO(lockDelegate));
        }

        public void DeleteMessage()
        {
            // Only the shown message is deleted. Its list entry stays until MessagesDeletedSignal
            // calls RemoveCurrentMessage.
            var messageIds = new List<int>();
            messageIds.Add(readMessages[currentMsgIndex]);
            RequestDeleteMailsNetwork nwr = new RequestDeleteMailsNetwork
            {
                DeletedMailIds = messageIds
            };
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.DeleteMails, nwr,
                new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }
        /// <summary>
        /// Handles both steps of the sub-header lookup. A player info response leads to an alliance
        /// info request, and an alliance info response supplies the name stored as SubHeader. Any
        /// other response type stores an empty name.
        /// </summary>
        private void SetAllianceName(IProtoBuf messageobj)
        {
            string name = string.Empty;
            ResponsePlayerInfoNetwork playerInfo = messageobj as ResponsePlayerInfoNetwork;
            if (playerInfo == null)
            {
                ResponseAllianceInfoNetwork allianceInfo = messageobj as ResponseAllianceInfoNetwork;
                if (allianceInfo != null)
                    name = allianceInfo.Alliance.Name;
            }
            else
            {
                int id = playerInfo.CommonPlayerData.AllianceId;
                // An alliance id of -1 leaves SubHeader empty, so the lookup runs again the next
                // time this message is shown.
                if (id == -1)
                {
                    return;
                }
                else
                {
                    RequestAllianceInfoNetwork nwr = new RequestAllianceInfoNetwork
                    {
                        AllianceId = id
                    };
                    // Copies the id before another lookup can overwrite subHeaderMailId, and hands
                    // it on to the alliance info callback.
                    int mailId = subHeaderMailId;
                    GenericEvent<IProtoBuf> callback = response =>
                    {
                        subHeaderMailId = mailId;
                        SetAllianceName(response);
                    };
                    SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.AllianceInfo, nwr, new LockConditionVO(callback));
                    return;
                }
            }
            // The message that asked is the one updated; the view is redrawn only if it is still
            // the one shown.
            MessageVO currentMessage = MessagesModel.GetMessage(subHeaderMailId);
            if (currentMessage == null)
                return;
            currentMessage.SubHeader = name;
            MessagesModel.UpdateMessage(currentMessage);
            if (currentMsgIndex >= 0 && currentMsgIndex < readMessages.Count &&
                readMessages[currentMsgIndex] == subHeaderMailId)
                View.SetUp(currentMessage);
        }

        /// <summary>
        /// Listener for MessagesDeletedSignal. The messages argument is not read; the entry at
        /// currentMsgIndex is the one removed.
        /// </summary>
        private void RemoveCurrentMessage(List<int> messages)
        {
            readMessages.Remove(readMessages[currentMsgIndex]);

            // Removing the last entry steps the index back. For example, 3 entries at index 2
            // leave 2 entries, so the index becomes 1. Removing the only entry gives -1, which
            // makes SetUpView close the dialog.
            if (currentMsgIndex == readMessages.Count)
                currentMsgIndex -= 1;

            SetUpView();
        }

        /// <summary>
        /// Performs the same removal without the signal argument and is called from
        /// CheckAllianceInviteToRemove.
        /// </summary>
        private void RemoveCurrentMessage()
        {
            readMessages.Remove(readMessages[currentMsgIndex]);

            if (currentMsgIndex == readMessages.Count)
                currentMsgIndex -= 1;

            SetUpView();
        }

        public void ReplyToMessage()
        {
            MessageVO currentMessage = MessagesModel.GetMessage(readMessages[currentMsgIndex]);
            // Opens the write dialog filled with the sender name and the message header as the
            // subject, forced into the foreground.
            MessageWritePropertiesVO writeMessageProps =
                new MessageWritePropertiesVO(currentMessage.SenderName, currentMessage.Header);
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("MessageCreateDialog", "Default"), writeMessageProps),
                DialogPriority.ForceForeground);
        }

        public void NextMessageClicked()
        {
            // There is no bounds check here; SetUpView disables Next and Prev at the ends of the
            // list.
            currentMsgIndex++;
            SetUpView();
        }

        public void PrevMessageClicked()
        {
            currentMsgIndex--;
            SetUpView();
        }

        public void InfoClicked()
        {
            MessageVO currentMessage = MessagesModel.GetMessage(readMessages[currentMsgIndex]);
            // ALLIANCE mail opens the player's own alliance, and nothing opens when there is none,
            // because the id stays 0. ALLIANCE_INVITE uses SenderId as the alliance id. PLAYER and
            // TRADING_NOTES open the sender's player info, and other types do nothing.
            switch (currentMessage.Type)
            {
                case DataMailTypeNetwork.DataMailTypeType.ALLIANCE:
                    int id = 0;
                    if(null != GameEntityModel.OwnAlliance)
                    {
                        id = GameEntityModel.OwnAlliance.GameEntityToken.EntityId;
                    }
                    if (id != 0)
                    {
                        OpenAllianceInfoDialogSignal.Dispatch(id, AllianceTabType.None);
                    }
                    break;
                case DataMailTypeNetwork.DataMailTypeType.ALLIANCE_INVITE:
                    OpenAllianceInfoDialogSignal.Dispatch(currentMessage.SenderId, AllianceTabType.None);
                    break;
                case DataMailTypeNetwork.DataMailTypeType.PLAYER:
                case DataMailTypeNetwork.DataMailTypeType.TRADING_NOTES:
                    OpenPlayerInfoDialogSignal.Dispatch(currentMessage.SenderId);
                    break;
            }
        }

        private void AcceptAllianceInvite()
        {
            MessageVO message = MessagesModel.GetMessage(readMessages[currentMsgIndex]);
            // The invite's SenderId is the alliance to join.
            RequestAcceptAllianceInviteNetwork requestAcceptInviteNetwork = new RequestAcceptAllianceInviteNetwork
            {
                AllianceToJoinId = message.SenderId
            };
            // The custom lock is raised before the request is sent.
            CustomLockSignal.Dispatch(CustomLockReason.AllianceInviteAccept, "AllianceInviteAccept", true);
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.AcceptAllianceInvite, requestAcceptInviteNetwork,
                new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        /// <summary>
        /// Listener for ChangedAllianceSignal. It drops the shown message if the model no longer
        /// has it, or if its SenderId equals the alliance id passed in.
        /// </summary>
        private void CheckAllianceInviteToRemove(int allianceID)
        {
            if (MessagesModel.GetMessage(readMessages[currentMsgIndex]) == null)
            {
                RemoveCurrentMessage();
                
            }
            else
            {
                MessageVO message = MessagesModel.GetMessage(readMessages[currentMsgIndex]);
                if (message.SenderId == allianceID)
                    RemoveCurrentMessage();

            }
        }
    }
}
