/*
 * Drives the battle-report dialog, which pages through a list of mail IDs passed in through the
 * dialog properties. OnDialogPropertiesUpdate stores the list and the starting index, and
 * SetUpView shows the message at currentMsgIndex, first requesting its body from the server if it
 * has none. Next, previous and delete each change that index or the list and then call SetUpView
 * again, which closes the dialog once no message is left to show. View events and
 * MessagesUpdatedSignal are hooked up in OnOpen and released in OnClose.
 */
namespace com.elroria.warlands.messages.battleReports.view
{
	using com.elroria.warlands.gameplay.player;
	using com.elroria.warlands.messages.model;
	using com.elroria.warlands.messages.signal;
	using com.elroria.warlands.messages.battleReports.vo;
	using com.elroria.warlands.messages.vo;
	using com.elroria.warlands.network.messageHandling;
	using com.elroria.warlands.network.messageHandling.signal;
	using com.elroria.warlands.restriction;
	using com.elroria.warlands.uiSystem;
	using com.elroria.warlands.uiSystem.events;
	using static Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork;
	using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork;
	using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork;
	using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mail;
	using Gen.Com.Elroria.Warlands.Protocol.Request.Mail;
	using SilentOrbit.ProtocolBuffers;
	using System.Collections.Generic;
    using com.elroria.warlands.gameplay.gameEntity.model;
    using com.elroria.warlands.gameplay.balancing.model;
	using com.elroria.warlands.utils.helpers;
	using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
	using com.elroria.warlands.gameplay.worldmap;

	public class BattleReportDialogMediator : ADialogMediator<BattleReportDialogView, MessageReadPropertiesVO> 
	{
		[Inject]
		public MessagesModel MessagesModel 
		{ 
			private get; 
			set; 
		}
		
		[Inject]
		public SendServerMessageSignal SendServerMessageSignal 
		{ 
			private get; 
			set; 
		}
		
		[Inject]
		public MessagesUpdatedSignal MessagesUpdatedSignal 
		{ 
			private get; 
			set; 
		}

		[Inject]
		public GameEntityModel GameEntityModel
		{
			private get;
			set;
		}

		[Inject]
		public OpenPlayerInfoDialogSignal OpenPlayerInfoDialogSignal
		{
			private get;
			set;
        }

        [Inject]
        public FeatureRestrictionProvider FeatureRestrictionProvider
        {
            private get;
            set;
        }

        [Inject]
        public BalancingXmlModel BalancingXmlModel
        {
            private get;
            set;
        }

		[Inject]
		public GoToWorldmapPositionSignal GoToWorldmapPositionSignal
		{
			private get;
			set;
		}
		
		/// <summary>
		/// Position of the shown message in readMessages. Next and previous can push it one step
		/// past either end, and SetUpView catches that.
		/// </summary>
		int currentMsgIndex;
		/// <summary>
		/// Mail IDs. This is the properties' list object itself, not a copy, so deletions here also
		/// remove entries from that list.
		/// </summary>
		List<int> readMessages;

		protected override void OnOpen()
		{
			View.DeleteMessageEvent += DeleteMessage;
			View.NextMessageEvent += NextMessageClicked;
			View.PrevMessageEvent += PrevMessageClicked;

			View.LeftSummary.InfoClickedEvent += InfoClicked;
			View.RightSummary.InfoClickedEvent += InfoClicked;
			View.GotoCoordinatesEvent += GotoCoordinates;
			
			// SetUpView also runs again whenever this signal is dispatched.
			MessagesUpdatedSignal.AddListener(SetUpView);
		}

		protected override void OnClose()
		{
			View.DeleteMessageEvent -= DeleteMessage;
			View.NextMessageEvent -= NextMessageClicked;
			View.PrevMessageEvent -= PrevMessageClicked;

			View.LeftSummary.InfoClickedEvent -= InfoClicked;
			View.RightSummary.InfoClickedEvent -= InfoClicked;
			View.GotoCoordinatesEvent -= GotoCoordinates;

			MessagesUpdatedSignal.RemoveListener(SetUpView);
		}

		protected override void OnDialogPropertiesUpdate()
		{
			if (CurrentProperties.FilteredMessages == null || CurrentProperties.FilteredMessages.Count == 0)
			{
				RequestClose();
				return;
			}

			readMessages = CurrentProperties.FilteredMessages;

			// If no entry matches, currentMsgIndex keeps its previous value, which is 0 on the
			// first open.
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
			// An out-of-range index closes the dialog only when at most one message remains. After
			// the only message is deleted, the count is 0 and the index -1, so the dialog closes;
			// stepping past the end of a longer list just returns with the view unchanged.
			if (currentMsgIndex < 0 || currentMsgIndex >= readMessages.Count)
			{ 
                if (readMessages.Count <= 1)
                {
                    RequestClose();
                }
				return;

			}

			MessageVO currentMessage = MessagesModel.GetMessage(readMessages[currentMsgIndex]);

			if (currentMessage == null)
			{
				return;
			}

			// A message without a body is requested from the server and not shown yet; the view is
			// built on a later SetUpView call.
			if (string.IsNullOrEmpty(currentMessage.Body))
			{
				RetrieveMessageBody(currentMessage);
				return;
			}

			switch (currentMessage.Type)
			{
				case DataMailTypeType.BATTLE_REPORT:
					BattleReportVO battleMessage = currentMessage as BattleReportVO;

					if (battleMessage == null)
					{
						RequestClose();
						return;
					}

					// The heal option is enabled when HealSoldiers is not restricted.
					View.SetUp(battleMessage, GameEntityModel.OwnPlayer.GameEntityToken.EntityId, !FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.HealSoldiers));
					View.SetRevivedAmount (GameEntityModel.OwnPlayer.CalculateCurrentRevivalRate (GameEntityModel.OwnActiveArea, BalancingXmlModel));					
					// Next is enabled except on the last entry, and previous except on the first.
					View.UpdateNextButton(currentMsgIndex != readMessages.Count - 1);
					View.UpdatePrevButton(currentMsgIndex != 0);
					break;
				case DataMailTypeType.OUTPOST:
					OutpostMessageVO outpostMessage = currentMessage as OutpostMessageVO;

					if (outpostMessage == null)
					{
						RequestClose();
						return;
					}

					View.SetOutpostMessage(outpostMessage);
					break;
			}
		}

		private void RetrieveMessageBody(MessageVO currentMessage)
		{
			RequestMailBodyNetwork body = new RequestMailBodyNetwork();
			body.MailId = currentMessage.MailId;
			
			// Sent with IgnoreLock and no callback.
			SendServerMessageSignal.Dispatch(DataMobileCommandType.MailBody, 
				body,
				new LockConditionVO(GameLockBehaviourType.IgnoreLock));
		}

		public void DeleteMessage()
		{
			RequestDeleteMailNetwork request = new RequestDeleteMailNetwork();
			request.MailId = readMessages[currentMsgIndex];

			// Sent with a lock and with ApplyMessageDeletion as the callback, so the local list
			// changes only after the server answers.
			SendServerMessageSignal.Dispatch(DataMobileCommandType.DeleteMail, 
				request,
				new LockConditionVO(new GenericEvent<IProtoBuf>(ApplyMessageDeletion), GameLockBehaviourType.Lock));
		}

		void ApplyMessageDeletion(IProtoBuf messageobj)
		{
			ResponseDeleteMailNetwork response = messageobj as ResponseDeleteMailNetwork;

			// Any other response type or status leaves the list and the view as they are.
			if (response != null && response.StatusCode.Value == DataStatusCodeType.OK)
			{
				RemoveCurrentMessage();
			}
		}

		void RemoveCurrentMessage()
		{
			// Removes the first entry equal to this ID. If it was the last entry, the index steps
			// back: 3 IDs at index 2 become 2 IDs at index 1. Deleting the only entry leaves index
			// -1, which makes SetUpView close the dialog.
			readMessages.Remove(readMessages[currentMsgIndex]);

			if (currentMsgIndex == readMessages.Count)
			{
				currentMsgIndex--;
			}

			SetUpView();
		}

		public void InfoClicked(int playerId)
		{
			OpenPlayerInfoDialogSignal.Dispatch(playerId);
		}

		public void NextMessageClicked()
		{
			currentMsgIndex++;
			SetUpView();
		}

		public void PrevMessageClicked()
		{
			currentMsgIndex--;
			SetUpView();
		}

		/// <summary>
		/// Closes this dialog and the messages dialog before moving the world map to the given
		/// coordinates and kingdom.
		/// </summary>
		private void GotoCoordinates(IntVector2 coordinates, KingdomType kingdom)
		{
			RequestClose();
			CloseDialogSignal.Dispatch(new ScreenIdentifier("MessagesDialog", "Default"));
			GoToWorldmapPositionSignal.Dispatch(coordinates, kingdom);
		}
	}
}
