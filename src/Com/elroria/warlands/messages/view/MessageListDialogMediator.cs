/*
 * Connects the message list view to the messages model. When opened it subscribes to the view's
 * user events and to the model's update and deletion signals, then fills the list. Refreshing and
 * filtering both take id lists from MessagesModel for either the inbox or the battle-report box,
 * chosen by the view's IsListingBattleReports, and pass them to UpdateViewItemsVisibility. Reading
 * and writing open other dialogs through OpenDialogSignal. Deletion sends a server request, and
 * items are hidden only when MessagesDeletedSignal reports the deleted ids.
 */
namespace com.elroria.warlands.messages.view
{
    using com.elroria.warlands.commons.view.dialog.tabDialog;
    using com.elroria.warlands.gameplay.gameEntity.model;
    using com.elroria.warlands.gameplay.alliance.model;
    using com.elroria.warlands.messages.enums;
    using com.elroria.warlands.messages.model;
    using com.elroria.warlands.messages.signal;
    using com.elroria.warlands.messages.vo;
    using com.elroria.warlands.messages.battleReports.enums;
    using com.elroria.warlands.network.messageHandling;
    using com.elroria.warlands.network.messageHandling.signal;
    using com.elroria.warlands.uiSystem;
    using System.Collections.Generic;
    using System.Linq;
    using com.elroria.warlands.gameplay.gameEntity.entities.area;

    using DataMailTypeType = Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork.DataMailTypeType;
    using Gen.Com.Elroria.Warlands.Protocol.Request.Mail;
    using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
    using DataMailBoxTypeType = Gen.Com.Elroria.Warlands.Base.Data.Constant.DataMailBoxTypeNetwork.DataMailBoxTypeType;

    public class MessageListDialogMediator : ATabMediator<MessageListDialogView>
    {
        [Inject]
        public MessagesModel MessagesModel { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        [Inject]
        public MessagesUpdatedSignal MessagesUpdatedSignal { private get; set; }

        [Inject]
        public MessagesDeletedSignal MessagesDeletedSignal { private get; set; }


        [Inject]
        public IGameEntityModelReader GameEntityModel { get; set; }

		[Inject]
        public AlliancesModel AlliancesModel { get; set; }

        /// <summary>
        /// Called when the dialog is opened
        /// </summary>
        protected override void OnOpen()
        {
            // Handlers are attached on every open and detached in OnClose, so the two lists must
            // stay matched or a reopened dialog would run a handler twice per event.
            View.ReadMessageEvent += ReadMessage;
            View.WriteMessageEvent += WriteNewMessage;
            View.DeleteMessagesEvent += DeleteMessages;
            View.FilterMessagesEvent += FilterMessagesView;
            View.WriteMassMessageEvent += WriteMassMessage;

            // The deletion listener is removed only in OnDestroy, not in OnClose, so deletions
            // reported while the dialog is closed still hide their items.
            MessagesUpdatedSignal.AddListener(SetUpViewItems);
            MessagesDeletedSignal.AddListener(ApplyMessageDeletion);

            // Fills the list at once instead of waiting for the next MessagesUpdatedSignal.
            SetUpViewItems();
        }

        private void WriteMassMessage()
        {

            // Resolves the player's own alliance name through its entity token id and passes it,
            // with the true flag, to the create dialog.
            var allianceId = GameEntityModel.OwnAlliance.GameEntityToken.EntityId;
            var ownAllianceName = AlliancesModel.GetAlliance(allianceId).Name;
            OpenDialogSignal.Dispatch(
                new OpenDialogVO(new ScreenIdentifier("MessageCreateDialog", "Default"),
                new MessageWritePropertiesVO(ownAllianceName, true)),
                DialogPriority.ForceForeground);
			
        }

        /// <summary>
        /// Called when the dialog is closed
        /// </summary>
        protected override void OnClose()
        {
            View.ReadMessageEvent -= ReadMessage;
            View.WriteMessageEvent -= WriteNewMessage;
            View.DeleteMessagesEvent -= DeleteMessages;
            View.FilterMessagesEvent -= FilterMessagesView;
            View.WriteMassMessageEvent -= WriteMassMessage;

            MessagesUpdatedSignal.RemoveListener(SetUpViewItems);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            MessagesDeletedSignal.RemoveListener(ApplyMessageDeletion);
        }

        /// <summary>
        /// Rebuilds the list for the active box. The label total is always the box maximum,
        /// whatever the filter. The id list is narrowed only when the filter is not All; for the
        /// inbox, the filter is converted to a mail type first.
        /// </summary>
        private void SetUpViewItems()
        {
            List<int> messageIds;

            if (!View.IsListingBattleReports)
			{
                messageIds = MessagesModel.GetFilteredMessages(DataMailBoxTypeType.BOX_TYPE_IN);
				View.SetTotalMessageCount(MessagesModel.GetMessagesMaxCount(DataMailBoxTypeType.BOX_TYPE_IN));
                if (View.CurrentInboxFilter != MessageDialogInboxFilter.All)
				{
                    messageIds = MessagesModel.GetFilteredMessages(ConvertToNetworkTypeEnum(View.CurrentInboxFilter));
                }
            }
            else
            {
                messageIds = MessagesModel.GetFilteredMessages(DataMailBoxTypeType.BOX_TYPE_BATTLE_REPORT);
                View.SetTotalMessageCount(MessagesModel.GetMessagesMaxCount(DataMailBoxTypeType.BOX_TYPE_BATTLE_REPORT));
                if (View.CurrentBattleReportInboxFilter != BattleReportInboxFilter.All)
                {
                    messageIds = MessagesModel.GetFilteredBattleReports(View.CurrentBattleReportInboxFilter);
                }
            }

            // With a single list, that list is both walked and shown, so every id in it is set up
            // and none is hidden here.
            UpdateViewItemsVisibility(messageIds);
        }

        /// <summary>
        /// Runs when the view's filter changes. It fetches both the whole box and the filtered
        /// subset, so that items outside the filter can be hidden. Only the filter argument
        /// matching IsListingBattleReports is used.
        /// </summary>
        private void FilterMessagesView(MessageDialogInboxFilter inboxType, BattleReportInboxFilter battleReportType)
        {
            List<int> allMessageIds;
            var messageIds = new List<int>();

            if (!View.IsListingBattleReports)
			{
				allMessageIds = MessagesModel.GetFilteredMessages(DataMailBoxTypeType.BOX_TYPE_IN);
                // The conversion runs before the All check; for All its result is not used.
                var senderType = ConvertToNetworkTypeEnum(inboxType);
                if (inboxType == MessageDialogInboxFilter.All)
				{
					messageIds = allMessageIds;
				}
				else
				{
					messageIds = MessagesModel.GetFilteredMessages(senderType);
				}
			}
			else
			{
                allMessageIds = MessagesModel.GetFilteredMessages(DataMailBoxTypeType.BOX_TYPE_BATTLE_REPORT);
                if (battleReportType == BattleReportInboxFilter.All)
				{
					messageIds = allMessageIds;
				}
				else
				{
					messageIds = MessagesModel.GetFilteredBattleReports(battleReportType);
				}
			}

            UpdateViewItemsVisibility(allMessageIds, messageIds);
        }

        /// <summary>
        /// Walks allMessages in order, hiding ids that are missing from messagesToShow and setting
        /// up the rest with consecutive order values. For example, all [5,7,9] with show [7,9]
        /// hides 5, gives 7 order 0 and gives 9 order 1.
        /// </summary>
        private void UpdateViewItemsVisibility(List<int> allMessages, List<int> messagesToShow = null)
        {
            var totalVisible = 0;

            if (messagesToShow == null)
			{
				messagesToShow = allMessages;
			}
            
            for (var counter = 0; counter < allMessages.Count; counter ++)
			{
				// Contains is a linear search, so the loop costs the product of both list lengths.
				if (!messagesToShow.Contains(allMessages[counter]))
				{
					View.HideMessageItem(allMessages[counter]);
				}
				else
				{
                    View.SetUpAMessageItem(MessagesModel.GetMessage(allMessages[counter]), totalVisible++);
				}
			}
				
			// Repositions once, after every item has been shown or hidden.
			View.RepositionItems();
        }


        private void WriteNewMessage()
		{
            //Open the dialog to write a message
			OpenDialogSignal.Dispatch(
		        new OpenDialogVO(new ScreenIdentifier("MessageCreateDialog", "Default")),
		        DialogPriority.ForceForeground);
		}

        /// <summary>
        /// Player and System map to their mail types; anything else, All included, maps to
        /// BATTLE_REPORT. Callers use the result only when the filter is not All.
        /// </summary>
        private DataMailTypeType ConvertToNetworkTypeEnum(MessageDialogInboxFilter inboxType)
		{
            switch(inboxType)
			{
                case MessageDialogInboxFilter.Player:
                    return DataMailTypeType.PLAYER;
                case MessageDialogInboxFilter.System:
                    return DataMailTypeType.SYSTEM;
                default:
                    return DataMailTypeType.BATTLE_REPORT;
			}
		}

		/// <summary>
		/// Only sends the request; the view changes later, in ApplyMessageDeletion, when
		/// MessagesDeletedSignal dispatches.
		/// </summary>
		private void DeleteMessages(List<int> messagesToDelete)
		{
            var message = new RequestDeleteMailsNetwork
			{
                DeletedMailIds = messagesToDelete
			};

			SendServerMessageSignal.Dispatch(DataMobileCommandType.DeleteMails, message, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
		}

		/// <summary>
		/// Hides each reported id. HideMessageItem also deselects it, so deleted ids leave the
		/// selection.
		/// </summary>
		private void ApplyMessageDeletion(List<int> messages)
		{
			for (var counter = 0; counter < messages.Count; counter ++)
			{
				View.HideMessageItem(messages[counter]);
			}
		}

		/// <summary>
		/// Builds the id list of the current box and filter, so the read dialog receives the
		/// clicked id together with its neighbours in list order.
		/// </summary>
		private void ReadMessage(int messageID)
		{
            List<int> messages;
            if(!View.IsListingBattleReports)
			{
				if (View.CurrentInboxFilter != MessageDialogInboxFilter.All)
				{
                    // The inbox case combines the box type and the mail type in one query, unlike
                    // SetUpViewItems.
                    messages = MessagesModel.GetFilteredMessages(DataMailBoxTypeType.BOX_TYPE_IN, ConvertToNetworkTypeEnum(View.CurrentInboxFilter));
				}
				else
				{
                    messages = MessagesModel.GetFilteredMessages(DataMailBoxTypeType.BOX_TYPE_IN);
				}
			}
			else
			{
                if (View.CurrentBattleReportInboxFilter != BattleReportInboxFilter.All)
                {
                    messages = MessagesModel.GetFilteredBattleReports(View.CurrentBattleReportInboxFilter);
				}
				else
				{
                    messages = MessagesModel.GetFilteredMessages(DataMailBoxTypeType.BOX_TYPE_BATTLE_REPORT);
				}
			}

			var readVO = new MessageReadPropertiesVO(messageID, messages);
			string line = "";
            MessageVO message = MessagesModel.GetMessage(messageID);
            // Battle reports and outpost messages open BattleReportDialog; every other type opens
            // MessageReadDialog.
            switch (message.Type)
            {
                case DataMailTypeType.BATTLE_REPORT:
                case DataMailTypeType.OUTPOST:
                    line = "BattleReportDialog";
                    break;
                default:
                    line = "MessageReadDialog";
                    break;

            }
            OpenDialogSignal.Dispatch(
				new OpenDialogVO(new ScreenIdentifier(line, "Default"), readVO),
			    DialogPriority.ForceForeground);
		}
    }
}
