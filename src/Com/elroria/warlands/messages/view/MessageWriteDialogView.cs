using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.messages.view
{
	/// <summary>
	/// Passive view of the write dialog: recipient, subject and body fields, and the send button
	/// that hands the typed texts to the mediator.
	/// </summary>
	public class MessageWriteDialogView : ADialogScreenView
	{
		/// <summary>
		/// Recipient name, subject and body, in that order.
		/// </summary>
		public event GenericEvent<string, string, string> SendMessageEvent;

		[SerializeField]
		private InputField recipientInput;
		[SerializeField]
		private InputField subjectInput;
		[SerializeField]
		private InputField bodyInput;

		public void SetUp(string playerName = "", string subject = "")
		{
			recipientInput.text = playerName;
			subjectInput.text = subject;
			bodyInput.text = string.Empty;
		}

		public void UI_OnSendClicked()
		{
			SendMessageEvent.Fire(recipientInput.text, subjectInput.text, bodyInput.text);
		}
	}
}
