/*
 * Drives the feedback dialog. On open it connects the view's send and support-link events to its
 * own handlers, sets up the character counter and fills in the version texts; on close it
 * disconnects them. Sending passes the message to tracking, closes this dialog and opens a
 * confirmation dialog. Following the support link opens the URL and then asks for this dialog to
 * close. The dialog properties decide whether the view shows all its elements or only the feedback
 * part.
 */
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.fileLoading.model;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.locale.model;
using com.elroria.warlands.tracking.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Elroria.Core.Localization;
using System.IO;
using UnityEngine;

namespace com.elroria.warlands.gameplay.moreOptions.view.feedbackDialog
{
	public class FeedbackDialogMediator : ADialogMediator<FeedbackDialogView, FeedbackDialogPropertiesVO>
	{
		#region Injects

		#region Models

		[Inject]
		public TrackFeedbackEventSignal TrackFeedbackEventSignal { private get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public IFileDataModel FileDataModel { private get; set; }

		[Inject]
		public ILocaleModel LocaleModel { private get; set; }

		#endregion

		#endregion

		protected override void OnOpen()
		{
			View.OnSendButtonClicked = new GenericEvent<string>(SendFeedbackMessage);
			View.OnOpenUrlClicked = new GenericEvent<string>(OpenUrl);

			View.SetUp();

			SetVersionText();
		}

		protected override void OnClose()
		{
			// Clearing the handlers removes the view's references to this mediator's methods once
			// the dialog is closed.
			View.OnSendButtonClicked = null;
			View.OnOpenUrlClicked = null;
		}

		private void SendFeedbackMessage(string feedbackMessage)
		{
			// Order matters: the message goes to tracking first, then this dialog is closed by its
			// screen id, and only then is the confirmation dialog opened with ForceForeground
			// priority.
			TrackFeedbackEventSignal.Dispatch(feedbackMessage);

			CloseDialogSignal.Dispatch(View.ScreenId);

			OpenConfirmationDialog();
		}

		private void OpenConfirmationDialog()
		{
			ConfirmationDialogVO confirmationDialog = new ConfirmationDialogVO(Localize.Text("feedback_dialog_title"), Localize.Text("feedback_sent_desc"));
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "confirmFeedbackSent"), confirmationDialog), DialogPriority.ForceForeground);
		}

		private void OpenUrl(string url)
		{
			Application.OpenURL(url);

			RequestClose();
		}

		private void SetVersionText()
		{
			// The first label combines the client version, the balancing XML version and the
			// loaded language version, with the current language code in parentheses.
			var clientVersionText = "Cient v 1.27.4, Balancing XML v " + BalancingXmlModel.Version + ", Lang (" + LocaleModel.CurrentLanguageCode + "): " + Localize.LoadedLanguageVersion;

			var fileVersionsText = "File Versions:\n";

			var externalVersions = FileDataModel.ExternalVersions;

			var characterCounter = 0;

			// Each external file adds "name:version " with a trailing space, and characterCounter
			// tracks the current line's length including those spaces. For example, at 68 an entry
			// of 5 characters makes 73, which is over 70, so the entry starts a new line and the
			// counter becomes 6.
			foreach (var file in externalVersions.Files.Values)
			{
				var filePath = file.Path;

				var fileName = Path.GetFileName(filePath);

				// A path that ends in a separator gives an empty name, so that file is skipped.
				if (string.IsNullOrEmpty(fileName))
				{
					continue;
				}

				// Cleanup file name
				fileName = fileName.Replace("language_", string.Empty);
				fileName = fileName.Replace("_icudt54l", "_icu");

				// String that will be added to the fileVersionsText
				var text = fileName + ":" + file.Version;

				characterCounter += text.Length;

                if(characterCounter > 70)
                {
					fileVersionsText += "\n" + text + " ";

					characterCounter = text.Length + 1;
				}
                else
                {
					fileVersionsText += text + " ";
					characterCounter++;
				}
			}

			View.SetVersionTexts(clientVersionText, fileVersionsText);
		}

		protected override void OnDialogPropertiesUpdate()
		{
			// Missing properties count as the feedback-only form, so the listed elements are
			// hidden unless ShowFullDialog is true.
			if (CurrentProperties != null && CurrentProperties.ShowFullDialog)
			{
				View.ChangeElementsVisibility(true);
			}
			else
			{
				View.ChangeElementsVisibility(false);
			}
		}
	}
}
