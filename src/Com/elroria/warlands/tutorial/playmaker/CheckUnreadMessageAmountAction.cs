/*
 * Compares the unread message count from the messages model with AmountOfMessages and fires
 * AmountGreater, AmountEquals or AmountLessThan. The model is taken from the injected singletons
 * once and reused, and the comparison repeats per frame when EveryFrame is set.
 */
using com.elroria.warlands.messages.model;
using Gen.Com.Elroria.Warlands.Base.Data.Constant;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Checks the amount of unread messages in message model and fires events accordingly
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Checks for unread messages in the message model")]
	public class CheckUnreadMessageAmountAction : PlaymakerTutorialFSMAction
	{
		public FsmInt AmountOfMessages;
		public FsmBool EveryFrame;

		private MessagesModel messagesModel;

		public FsmEvent AmountGreater;
		public FsmEvent AmountLessThan;
		public FsmEvent AmountEquals;

		public override void OnEnter()
		{
			if(messagesModel == null)
			{
				messagesModel = manager.GetInjectedSingleton<MessagesModel>();
			}

			CheckMessageAmount();

			if(EveryFrame.Value == false)
			{
				Finish();
			}
		}

		public override void OnUpdate()
		{
			CheckMessageAmount();
		}

		private void CheckMessageAmount()
		{
			int matchMessageAmount = AmountOfMessages.Value;

			// Only the BOX_TYPE_IN mailbox is counted.
			int currentMessageAmount = messagesModel.GetUnreadMessagesCount(DataMailBoxTypeNetwork.DataMailBoxTypeType.BOX_TYPE_IN);

			// The three tests exclude each other, so one event fires per check; for example 3
			// unread against an amount of 1 fires only AmountGreater.
			if (currentMessageAmount > matchMessageAmount)
			{
				Fsm.Event(AmountGreater);	
			}
			if (currentMessageAmount == matchMessageAmount)
			{
				Fsm.Event(AmountEquals);
			}
			if (currentMessageAmount < matchMessageAmount)
			{
				Fsm.Event(AmountLessThan);
			}
		}
	}
}
