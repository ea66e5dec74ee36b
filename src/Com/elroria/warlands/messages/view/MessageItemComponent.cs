using com.elroria.warlands.messages.vo;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.messages.view
{
	/// <summary>
	/// One row of the mailbox list: sender icon and name, subject, time since sent and an unread
	/// mark. Its toggle selects the mail for deletion, a click on the row opens it.
	/// </summary>
	public class MessageItemComponent : MonoBehaviour
	{
		public event GenericEvent<int, bool> ToggleSelectionEvent;
		public event GenericEvent<int> ReadMessageEvent;

		[SerializeField]
		private Toggle selectionToggle;
		[SerializeField]
		private Image senderIcon;
		[SerializeField]
		private Text senderNameText;
		[SerializeField]
		private Text subjectText;
		[SerializeField]
		private Text timeSentText;
		[SerializeField]
		private GameObject unreadIndicator;

		private int mailId;
		private bool isToggleHooked;

		public int MailId
		{
			get { return mailId; }
		}

		/// <summary>
		/// Fills the row; order is the row's place among the shown rows of the list.
		/// </summary>
		public void SetUp(MessageVO message, Sprite icon, int order)
		{
			mailId = message.MailId;
			// Hooked at the first set-up, so the list's prefab itself never listens.
			if (!isToggleHooked)
			{
				selectionToggle.onValueChanged.AddListener(OnSelectionToggled);
				isToggleHooked = true;
			}
			senderIcon.sprite = icon;
			senderNameText.text = message.SenderName;
			subjectText.text = message.Header;
			timeSentText.text = TimeLocalization.LocalizePastDuration(message.TimeSinceSent);
			unreadIndicator.SetActive(!message.IsRead);
			transform.SetSiblingIndex(order);
		}

		public void SetSubjectColor(Color color)
		{
			subjectText.color = color;
		}

		public void SetSenderName(string senderName)
		{
			senderNameText.text = senderName;
		}

		/// <summary>
		/// Setting the toggle reports the change like a click on it; a toggle that is on already
		/// reports nothing.
		/// </summary>
		public void Select()
		{
			selectionToggle.isOn = true;
		}

		public void Deselect()
		{
			selectionToggle.isOn = false;
		}

		public void UI_OnReadMessage()
		{
			ReadMessageEvent.Fire(mailId);
		}

		private void OnSelectionToggled(bool isOn)
		{
			ToggleSelectionEvent.Fire(mailId, isOn);
		}
	}
}
