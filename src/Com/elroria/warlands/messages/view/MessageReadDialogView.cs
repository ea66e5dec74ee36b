/*
 * Shows one mail in the reading dialog and turns button presses into events for its mediator. Init
 * must run before SetUp, because SetUp picks the sender icon from the lookup that Init builds from
 * the serialized icon list. SetUp fills the texts, the icon and the type-specific buttons, and
 * shows the resource panel only for trading mail that carries resources.
 */
using System.Collections.Generic;
using com.elroria.warlands.messages.vo;
using com.elroria.warlands.uiSystem.events;
using Gen.Com.Elroria.Warlands.Base.Constant;
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.costs;
using com.elroria.warlands.utils;

namespace com.elroria.warlands.messages.view
{
	public class MessageReadDialogView : ADialogScreenView
	{
		#region EVENTS

		public event GenericEvent DeleteMessageEvent;
		public event GenericEvent ReplyToMessageEvent;
		public event GenericEvent NextMessageEvent;
		public event GenericEvent PrevMessageEvent;
		public event GenericEvent ShowMessageSenderInfoEvent;
		public event GenericEvent AcceptAllianceInviteEvent;
		public event GenericEvent RefuseAllianceInviteEvent;

		#endregion

		[Header("UIElements to Change")]
		[SerializeField]
		private Text senderNameText;
		[SerializeField]
		private Text subjectText;
		[SerializeField]
		private Text senderSubNameText;
		[SerializeField]
		private Text messageBodyText;
		[SerializeField]
		private Text timeSentText;
		[SerializeField]
		private Image senderIcon;
		[SerializeField]
		private Button nextButton;
		[SerializeField]
		private Button prevButton;

		[Header("Message Type-specific Buttons")]
		[SerializeField]
		private Button replyButton;
		[SerializeField]
		private Button acceptAllianceInvButton;
		[SerializeField]
		private Button refuseAllianceInvButton;
		[SerializeField]
		private ResourcesWidget resourceWidget;

		[Header("UIElements Setup Assets")]
		[SerializeField]
		private MessageIconVO[] messagesIcons;

		/// <summary>
		/// Holds one icon per mail type, built by Init from messagesIcons.
		/// </summary>
		private Dictionary<DataMailTypeNetwork.DataMailTypeType, Sprite> senderIcons;

		public void Init()
		{
			senderIcons = new Dictionary<DataMailTypeNetwork.DataMailTypeType, Sprite>();

			for (var i = 0; i < messagesIcons.Length; i++)
			{
				// Dictionary.Add throws on a second entry for the same MessageType, so each type
				// may appear only once in messagesIcons.
				senderIcons.Add(messagesIcons[i].MessageType, messagesIcons[i].Icon);
			}
		}

		public void SetUp(MessageVO currentMessage)
		{
			senderNameText.text = currentMessage.SenderName;
			senderSubNameText.text = currentMessage.SubHeader;
			subjectText.text = currentMessage.Header;
			messageBodyText.text = currentMessage.Body;
			// The indexer throws KeyNotFoundException when messagesIcons has no entry for this
			// type.
			senderIcon.sprite = senderIcons[currentMessage.Type];
			SetButtonState(currentMessage.Type);
			timeSentText.text = TimeLocalization.LocalizePastDuration(currentMessage.TimeSinceSent);
		    // The panel around the resource widget is hidden first, so resources from an earlier
		    // trading message do not remain when a different message is shown.
		    resourceWidget.gameObject.transform.parent.gameObject.SetActive(false);
		    if (currentMessage is TradingMessageVO)
		    {
		        SetTradingMessage((TradingMessageVO)currentMessage);
		    }
		}

        private void SetTradingMessage(TradingMessageVO tradingMessageVO)
        {
            // An empty resource list keeps the panel hidden.
            if (tradingMessageVO.Resources.Count > 0)
            {
                resourceWidget.gameObject.transform.parent.gameObject.SetActive(true);
                resourceWidget.SetData(tradingMessageVO.Resources);
            }
        }

        private void SetButtonState(DataMailTypeNetwork.DataMailTypeType type)
		{
			// Reply appears only for PLAYER mail, and both invite buttons appear only for
			// ALLIANCE_INVITE.
			replyButton.gameObject.SetActive(type == DataMailTypeNetwork.DataMailTypeType.PLAYER);
			acceptAllianceInvButton.gameObject.SetActive(type == DataMailTypeNetwork.DataMailTypeType.ALLIANCE_INVITE);
			refuseAllianceInvButton.gameObject.SetActive(type == DataMailTypeNetwork.DataMailTypeType.ALLIANCE_INVITE);
		}

		public void UpdateNextButton(bool active)
		{
			nextButton.interactable = active;
		}

		public void UpdatePrevButton(bool active)
		{
			prevButton.interactable = active;
		}

		/// <summary>
		/// Each UI_ method fires its matching event, and the read mediator subscribes to these
		/// events in OnOpen.
		/// </summary>
		public void UI_OnAllianceInviteAccept()
		{
			AcceptAllianceInviteEvent.Fire();
		}

		public void UI_OnAllianceInviteRefuse()
		{
			RefuseAllianceInviteEvent.Fire();
		}

		public void UI_OnDeleteMessage()
		{
			DeleteMessageEvent.Fire();
		}

		public void UI_OnReplyToMessage()
		{
			ReplyToMessageEvent.Fire();
		}

		public void UI_OnNextMessageClicked()
		{
			NextMessageEvent.Fire();
		}

		public void UI_OnPrevMessageClicked()
		{
			PrevMessageEvent.Fire();
		}

		public void UI_OnInfoClicked()
		{
			ShowMessageSenderInfoEvent.Fire();
		}
	}
}
