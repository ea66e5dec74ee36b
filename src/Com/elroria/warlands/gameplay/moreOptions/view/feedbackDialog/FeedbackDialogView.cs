/*
 * Holds the feedback dialog's UI: a text input with a remaining-character counter, a send button,
 * a localized support link, a version label with a call-out, and elements that can be hidden. The
 * mediator assigns the two GenericEvent properties, and button clicks are forwarded through them.
 * The send button becomes usable only after editing has begun and at least three characters are
 * entered. The text present when an edit starts is kept and restored if the edit is cancelled.
 */
using System.Collections.Generic;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Elroria.Core.Localization;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.attributes;
using com.elroria.warlands.callOuts;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.moreOptions.view.feedbackDialog
{
	public class FeedbackDialogView : ADialogScreenView
	{
		#region Editor provided UI elements

		[Header("Text Input UI")]
		[SerializeField]
		private InputField bodyInputText;
		[SerializeField]
		private UILocalizeText characterCountText;
		[SerializeField]
		private Button sendButton;

		private const int MinCharacterCount = 3;

		[Header("Support URL")]
		[SerializeField]
		[LocalizedString]
		private string supportUrlTextId;

		[Header("Version Info")]
		[SerializeField]
		private Text versionText;
		[SerializeField]
		private TextCallOutComponent versionCallOut;

		[Header("List of elements not visible for feedback-only dialog")]
		[SerializeField]
		private List<GameObject> elementsToHide;

		#endregion

		#region Interface

		public GenericEvent<string> OnSendButtonClicked { get; set; }
		public GenericEvent<string> OnOpenUrlClicked { get; set; }

		#endregion

		#region State

		/// <summary>
		/// Because the field is static, the saved text is shared by all view instances and outlives
		/// any single dialog.
		/// </summary>
		public static string StoredFeedbackText;

		private bool hasEditingStarted;

		#endregion

		protected override void DialogAwake()
		{
			base.DialogAwake();

			// Every typed character goes through the UTF-32 validation helper before the field
			// accepts it.
			bodyInputText.onValidateInput += InputFieldHelper.ValidateUtf32;
		}

		public void SetUp()
		{
			// Starts the counter at the field's full characterLimit, as if nothing had been typed.
			UpdateCharacterLeftCount(bodyInputText.characterLimit);
		}
			
		#region UI Callbacks

		public void UI_OnBodyStartEdit()
		{
			StoredFeedbackText = bodyInputText.text;
		}

		public void UI_OnBodyChangeValue()
		{
			// The button state is evaluated before hasEditingStarted is set, so the first change
			// leaves sending disabled and shows the full limit. Later changes show the limit minus
			// the length; for example, a limit of 500 with 120 characters shows 380.
			sendButton.interactable = CanSendMessage;

			var currentTextLength = bodyInputText.text.Length;
			var charactersLeft = bodyInputText.characterLimit - currentTextLength;

			if (!hasEditingStarted)
			{
				hasEditingStarted = true;
				charactersLeft = bodyInputText.characterLimit;
			}

			UpdateCharacterLeftCount(charactersLeft);
			characterCountText.UpdateText();
		}

		private void UpdateCharacterLeftCount(int characterCount)
		{
            // Creates the Hashtable on first use, then stores the count under the {NUMBER} key.
            if (characterCountText.Hashtable == null)
            {
				characterCountText.Hashtable = new System.Collections.Hashtable { { "{NUMBER}", characterCount } };

			}
			characterCountText.Hashtable["{NUMBER}"] = characterCount;
		}

		public void UI_OnBodyCancelEdit()
		{
			bodyInputText.text = StoredFeedbackText;
		}

		public void UI_OnSendButtonClicked()
		{
			OnSendButtonClicked.Fire(bodyInputText.text);
		}

		public void UI_OnSupportClicked()
		{
			// The text id is resolved to a URL through localization; the mediator opens it and
			// then closes the dialog.
			var supportUrl = Localize.Url(supportUrlTextId);
			OnOpenUrlClicked.Fire(supportUrl);
		}
		#endregion

		private bool CanSendMessage
		{
			get
			{
				// Both conditions must hold, so two characters keep the button disabled even after
				// editing has started.
				return hasEditingStarted && bodyInputText.text.Length >= MinCharacterCount;
			}
		}

		public void SetVersionTexts(string text, string callOutText)
		{
			versionText.text = text;
			versionCallOut.Text = callOutText;
		}

		public void ChangeElementsVisibility(bool showFullDialog)
		{
			// A null list changes nothing. Otherwise each listed object is activated for the full
			// dialog and deactivated for the feedback-only form.
			if (elementsToHide != null)
			{
				for (var i = 0; i < elementsToHide.Count; i++)
				{
					elementsToHide[i].gameObject.SetActive(showFullDialog);
				}
			}
		}
	}
}
