/*
 * Unity UI view for a list of mail or battle-report items, which of the two being set by the
 * serialized isListingBattleReports flag. Item components are created from a prefab on first use
 * and kept by mail id. Refreshing or filtering therefore only sets up, activates or deactivates
 * existing items, while messagesShowing counts the active ones. Selection lives in
 * selectedMessages and drives the selected counter, the swap between selector and filter
 * navigator, and delete requests. User actions are raised as events for a mediator. After each
 * change, the filter label shows a localized category name with shown and total counts.
 */
namespace com.elroria.warlands.messages.view
{
    using System;
    using System.Collections.Generic;
    using com.elroria.warlands.commons.view.dialog.tabDialog;
    using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
    using com.elroria.warlands.gameplay.kingdoms.enums;
    using com.elroria.warlands.gameplay.kingdoms.tools;
    using com.elroria.warlands.uiSystem.events;
    using com.elroria.warlands.uiWidgets;
    using com.elroria.warlands.utils.attributes;
    using com.elroria.warlands.messages.enums;
    using com.elroria.warlands.messages.vo;
    using com.elroria.warlands.messages.battleReports.enums;

    using Elroria.Core.Localization;
    using UnityEngine.UI;
    using UnityEngine;
    using DataMailTypeType = Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork.DataMailTypeType;
    using com.elroria.warlands.messages.battleReports.vo;

    public class MessageListDialogView : ATabView
	{
		#region Events

		public event GenericEvent<List<int>> DeleteMessagesEvent;
		public event GenericEvent<int> ReadMessageEvent;
		public event GenericEvent WriteMessageEvent;
        public event GenericEvent WriteMassMessageEvent;
        public event GenericEvent<MessageDialogInboxFilter, BattleReportInboxFilter> FilterMessagesEvent;

		#endregion

        #region Inspector fields

		[SerializeField, Header("UI Components")]
		protected Toggle allSelectToggle;

        [SerializeField]
		protected UIItemList itemListRect;

		[SerializeField]
		protected Text messageCounter;

		[SerializeField]
		protected Text filterLabelText;

		[SerializeField]
		protected GameObject emptyListIndicator;

		[SerializeField]
		protected GameObject filterNavigator;

		[SerializeField]
		protected GameObject messageSelector;

        [SerializeField]
        protected MessageIconVO[] messagesIcons;

        [SerializeField]
        protected KingdomIconType kingdomIcon;

        /// <summary>
        /// Fixed per view instance in the inspector. It chooses which filter enum, labels and
        /// kingdom icons are used here, and which box the mediator queries.
        /// </summary>
        [SerializeField]
        protected bool isListingBattleReports;

        /// <summary>
        /// Localization ids resolved in UpdateFilterLabel; the All id serves both filter enums.
        /// </summary>
        [SerializeField, Header ("Filter Texts"), LocalizedString]
        private string messageCategoryAllTextID = "messageSystem_messageBox_allFilter_title";

		[SerializeField, LocalizedString]
        private string messageCategoryPlayerTextID = "messageSystem_messageBox_playersFilter_title";

		[SerializeField, LocalizedString]
        private string messageCategorySystemTextID = "messageSystem_messageBox_systemFilter_title";

        [SerializeField, LocalizedString]
        private string messageCategoryAttackTextID = "messageSystem_messageBox_attackFilter_title";

        [SerializeField, LocalizedString]
        private string messageCategoryDefenseTextID = "messageSystem_messageBox_defenseFilter_title";

        [SerializeField, LocalizedString]
        private string messageCategorySupportTextID = "messageSystem_messageBox_supportFilter_title";

        [SerializeField, LocalizedString]
        private string messageCategoryOutpostTextID = "general_outposts";

        [SerializeField]
		protected MessageItemComponent messageItemPrefab;

        /// <summary>
        /// Subject colours for battle-report results and outpost message states in
        /// SetUpAMessageItem.
        /// </summary>
        [SerializeField, Header ("Battle Report Colors & Texts")]
        private Color BattleReportVictoryColor;

        [SerializeField]
        private Color BattleReportDefeatColor;

		#endregion

        #region Fields

		/// <summary>
		/// Box maximum supplied by the mediator; it is the denominator in the filter label.
		/// </summary>
		protected int totalNumberOfMessages;
		/// <summary>
		/// Number of active items. SetUpAMessageItem and HideMessageItem check activeSelf before
		/// changing it, so repeated calls for one id do not count twice.
		/// </summary>
		protected int messagesShowing;
		/// <summary>
		/// Items by mail id. This class only adds entries and never removes them, so hidden items
		/// are reused when a filter shows them again.
		/// </summary>
		protected Dictionary<int, MessageItemComponent> allMessages = new Dictionary<int, MessageItemComponent>();
		protected Dictionary<DataMailTypeType, Sprite> senderIcons = new Dictionary<DataMailTypeType, Sprite>();
		/// <summary>
		/// Ids the user has ticked; this list itself is what DeleteMessagesEvent receives.
		/// </summary>
		protected List<int> selectedMessages = new List<int>();

		#endregion

        public MessageDialogInboxFilter CurrentInboxFilter { get; protected set; }

        public BattleReportInboxFilter CurrentBattleReportInboxFilter { get; protected set; }

        public bool IsListingBattleReports
        {
            get
            {
                return isListingBattleReports;
            }
        }

        #region Lifecycle methods

        /// <summary>
        /// Preform initialization functions after initially setting up.
        /// </summary>
        protected override void Start()
		{
            // Init runs before base.Start, so the icon map and filter are ready before any base
            // start-up logic.
            Init();

			base.Start();
		}

        #endregion

        #region Setup methods

		private void Init()
		{
			selectedMessages.Clear();

            // The guard keeps a second Init from adding the same types again. Dictionary.Add
            // throws if messagesIcons lists one mail type twice.
            if(senderIcons.Count == 0)
            {
                for (var counter = 0; counter < messagesIcons.Length; counter ++)
                {
                    senderIcons.Add(messagesIcons[counter].MessageType, messagesIcons[counter].Icon);
                }
            }

            // Only the inbox filter is reset; the battle-report filter keeps its current value.
            CurrentInboxFilter = MessageDialogInboxFilter.All;
        }

		public void SetTotalMessageCount(int totalMessages)
		{
			totalNumberOfMessages = totalMessages;
		}

		/// <summary>
		/// Picks the label id for the active filter and appends shown/total counts. For example,
		/// the Player filter with 4 shown out of 20 gives the localized player title followed by "
		/// 4/20". A filter with no case leaves the id empty.
		/// </summary>
		protected void UpdateFilterLabel()
		{
            string filterLabel = string.Empty;

            if (!isListingBattleReports)
            {
                switch (CurrentInboxFilter)
                {
                    case MessageDialogInboxFilter.All:
                        filterLabel = messageCategoryAllTextID;
                        break;
                    case MessageDialogInboxFilter.Player:
                        filterLabel = messageCategoryPlayerTextID;
                        break;
                    case MessageDialogInboxFilter.System:
                        filterLabel = messageCategorySystemTextID;
                        break;
                }
            }
            else
            {
                switch (CurrentBattleReportInboxFilter)
                {
                    case BattleReportInboxFilter.All:
                        filterLabel = messageCategoryAllTextID;
                        break;
                    case BattleReportInboxFilter.Attack:
                        filterLabel = messageCategoryAttackTextID;
                        break;
                    case BattleReportInboxFilter.Defend:
                        filterLabel = messageCategoryDefenseTextID;
                        break;
                    case BattleReportInboxFilter.Support:
                        filterLabel = messageCategorySupportTextID;
                        break;
                    case BattleReportInboxFilter.Outpost:
                        filterLabel = messageCategoryOutpostTextID;
                        break;
                }
            }

            filterLabelText.text = Localize.Text(filterLabel) + " " + messagesShowing + "/" + totalNumberOfMessages;

            // The empty-list indicator follows the shown count, not the total.
            emptyListIndicator.SetActive(messagesShowing == 0);
		}

		public void SetUpAMessageItem(MessageVO message, int order)
		{
            Sprite senderIcon = null;

            // Battle reports in the battle-report list take the icon of their kingdom.
            if (isListingBattleReports && message.Type == DataMailTypeType.BATTLE_REPORT)
			{
                var battleReport = message as BattleReportVO;
                if (battleReport != null)
                {
                    KingdomType outpostKingdom = battleReport.KingdomType;
                    if (outpostKingdom == KingdomType.Limbo)
                    {
                        outpostKingdom = KingdomType.MainKingdom;
                    }

                    // we need to convert this here to a real kingdom so we can receive the concatenated kingdom icon
                    senderIcon = kingdomIcon.GetSprite(outpostKingdom);
                }
			}

            // Other messages, and reports with no kingdom sprite, fall back to the icon configured
            // for their mail type; if the type has none, the icon stays null.
            if (senderIcon == null)
            {
                senderIcons.TryGetValue(message.Type, out senderIcon);
            }

			MessageItemComponent messageItem;
			// An existing item is set up again and reactivated. It adds to the count only if it
			// was inactive.
			if (allMessages.TryGetValue(message.MailId, out messageItem))
			{
                messageItem.SetUp(message, senderIcon, order);
				messagesShowing += (messageItem.gameObject.activeSelf ? 0 : 1);
				messageItem.gameObject.SetActive(true);

				allMessages[message.MailId] = messageItem;
			}
			else
			{
				// New items come back from CreateMessageItem already active, so they are counted
				// at once.
				messageItem = CreateMessageItem();
                messageItem.SetUp(message, senderIcon, order);
				allMessages.Add(message.MailId, messageItem);
				messagesShowing += 1;
			}

            // Battle reports are coloured by IsWinner. Outpost messages are coloured by state, and
            // the Lost state also shows the enemy as sender. The casts require these types to
            // arrive as BattleReportVO and OutpostMessageVO.
            switch(message.Type)
            {
                case DataMailTypeType.BATTLE_REPORT:
                    messageItem.SetSubjectColor(((BattleReportVO)message).IsWinner ? BattleReportVictoryColor : BattleReportDefeatColor);
                    break;
                case DataMailTypeType.OUTPOST:
                    OutpostMessageVO outpostMessage = (OutpostMessageVO)message;
                    switch (outpostMessage.MessageType)
                    {
                        case OutpostMessageType.Abandoned:
                            messageItem.SetSubjectColor(BattleReportDefeatColor);
                            break;
                        case OutpostMessageType.Lost:
                            messageItem.SetSubjectColor(BattleReportDefeatColor);
                            messageItem.SetSenderName(outpostMessage.EnemyName);
                            break;
                        case OutpostMessageType.Plundered:
                            messageItem.SetSubjectColor(BattleReportVictoryColor);
                            break;
                    }
                    break;
            }
          

            UpdateFilterLabel();
		}

		/// <summary>
		/// Deselects first, so a hidden item leaves the selection and the counter. An unknown or
		/// already hidden id changes no count.
		/// </summary>
		public void HideMessageItem(int messageID)
		{
			OnMessageClicked(messageID, false);

			if (allMessages.ContainsKey(messageID) && allMessages[messageID].gameObject.activeSelf)
			{
				allMessages[messageID].gameObject.SetActive(false);

				messagesShowing --;
			}

			UpdateFilterLabel();
		}

		public void RepositionItems()
		{
			UpdateFilterLabel();

			itemListRect.RepositionNow();
		}

		/// <summary>
		/// Clones the prefab under the list container. With worldPositionStays set to false the
		/// item keeps its local layout, and its position is reset to the container origin.
		/// </summary>
		protected MessageItemComponent CreateMessageItem()
		{
            var messageItem = Instantiate(messageItemPrefab);

			if (messageItem != null)
			{
				messageItem.gameObject.SetActive(true);
				messageItem.transform.SetParent(itemListRect.transform, false);

                var itemRect = messageItem.GetComponent<RectTransform>();
                itemRect.localPosition = Vector3.zero;

                // Toggling the item feeds OnMessageClicked.
                messageItem.ToggleSelectionEvent += OnMessageClicked;
				// Chains the view's ReadMessageEvent delegate as it stands now, so the item
				// forwards to whoever was subscribed when it was created.
				messageItem.ReadMessageEvent += ReadMessageEvent;
			}

            return messageItem;
		}
		#endregion

		#region Button handlers

		/// <summary>
		/// Adds or removes the id, then shows the selected count and switches the header.
		/// </summary>
		protected void OnMessageClicked(int msgID, bool isSelected)
		{
			if (isSelected)
			{
				selectedMessages.Add(msgID);

				// Any single selection turns the select-all toggle on.
				allSelectToggle.isOn = true;
			}
			else
			{
				selectedMessages.Remove(msgID);
			}

			messageCounter.text = selectedMessages.Count.ToString();

			UpdateHeader();
		}

		/// <summary>
		/// Updates the header depending on whether or not there are any messages selected.
		/// </summary>
		protected void UpdateHeader()
		{
            // With anything selected, the selector replaces the filter navigator.
            var isMessageItemSelected = (selectedMessages.Count != 0);
            messageSelector.SetActive(isMessageItemSelected);
            filterNavigator.SetActive(!isMessageItemSelected);
		}

        public void UI_OnDeleteMessages()
		{
			// Nothing is raised when the selection is empty.
			if (selectedMessages.Count > 0)
			{
				DeleteMessagesEvent.Fire(selectedMessages);
			}
		}

		/// <summary>
		/// Selects or deselects all messages depending on whether or not the the number of
		/// selected messages matches the number of total messages.
		/// </summary>
		public void UI_OnSelectAllMessages()
		{
			// Returns early when no items have been created yet.
			if (allMessages.Count == 0)
			{
				return;
			} 
			
			// Compares against the shown items only. Only active items are toggled below, so a
			// second press deselects them.
			var toSelect = (selectedMessages.Count != messagesShowing);
			
			UpdateMessageItemsSelection(toSelect);

			messageCounter.text = selectedMessages.Count.ToString();
		}

		/// <summary>
		/// Only active items are selected or deselected; hidden items are skipped.
		/// </summary>
		protected void UpdateMessageItemsSelection(bool toSelect)
		{
			var enumerator = allMessages.Values.GetEnumerator();
			while(enumerator.MoveNext())
			{
				var messageItem = enumerator.Current;
				if (messageItem.gameObject.activeSelf)
				{
					if (toSelect)
					{
						messageItem.Select();
					}
					else
					{
						messageItem.Deselect();
					}
				}
			}
		}

		public void UI_OnWriteMessage()
		{
			WriteMessageEvent.Fire();
		}

        public void UI_OnWriteMassMessage()
        {
            WriteMassMessageEvent.Fire();
        }

		/// <summary>
		/// Steps forward through the enum by index and wraps with modulo over the name count, which
		/// relies on the values running from zero without gaps. For example, with three names,
		/// index 2 becomes 0.
		/// </summary>
		public void UI_OnNextFilter()
		{
            if(!isListingBattleReports)
            {
                CurrentInboxFilter = (MessageDialogInboxFilter)((((int)CurrentInboxFilter) + 1) % Enum.GetNames(typeof(MessageDialogInboxFilter)).Length);
            }
            else
            {
                CurrentBattleReportInboxFilter = (BattleReportInboxFilter)((((int)CurrentBattleReportInboxFilter) + 1) % Enum.GetNames(typeof(BattleReportInboxFilter)).Length);
            }

			// Both filters are passed; the mediator uses only the one that matches
			// IsListingBattleReports.
			FilterMessagesEvent.Fire(CurrentInboxFilter, CurrentBattleReportInboxFilter);
		}

		public void UI_OnPrevFilter()
		{
            if(!isListingBattleReports)
            {
                // Steps back by one; below zero it wraps to the last index, the name count minus
                // one.
                CurrentInboxFilter = CurrentInboxFilter - 1;
                if (CurrentInboxFilter < 0)
                {
                    CurrentInboxFilter = (MessageDialogInboxFilter)(Enum.GetNames(typeof(MessageDialogInboxFilter)).Length - 1);
                }
            }
            else
            {
                CurrentBattleReportInboxFilter = CurrentBattleReportInboxFilter - 1;
                if (CurrentBattleReportInboxFilter < 0)
                {
                    CurrentBattleReportInboxFilter = (BattleReportInboxFilter)(Enum.GetNames(typeof(BattleReportInboxFilter)).Length - 1);
                }
            }

			FilterMessagesEvent.Fire(CurrentInboxFilter, CurrentBattleReportInboxFilter);
        }

		#endregion
    }
}
