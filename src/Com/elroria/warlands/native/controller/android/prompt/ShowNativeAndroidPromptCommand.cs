/*
 * Shows an Android text prompt with one or two input fields and routes the user's answer back to
 * the callbacks in the injected NativePromptVO; its Type picks the variant. Each Show method
 * stores the VO's callbacks in the inherited NativeCommand fields, subscribes a submit and a
 * cancel handler to the matching EtceteraAndroidManager events, and then opens the dialog.
 * Whichever handler of a pair fires first detaches both handlers of that pair and empties the
 * stored callback before invoking it, so a later event does not reach this command.
 */
using System;
using com.elroria.warlands.native.controller.commands.prompt;
using com.elroria.warlands.uiSystem.events;
using strange.extensions.command.impl;

namespace com.elroria.warlands.native.controller.android.prompt
{
	public class ShowNativeAndroidPromptCommand : NativeCommand
	{
		[Inject]
		public NativePromptVO VO { private get; set; }

		public override void Execute()
		{
			// Any Type other than Default or TwoFields falls through both branches, and no dialog
			// is shown.
			if (VO.Type == NativePromptType.Default)
			{
				ShowPrompt();
			}
			else if (VO.Type == NativePromptType.TwoFields)
			{
				ShowPromptWithTwoFields();
			}
		}

		private void ShowPrompt()
		{
			callbackWithString = VO.DefaultTextCallback;
			
			EtceteraAndroidManager.promptFinishedWithTextEvent += OnPromptText;

			// The cancel handler is subscribed even without a cancel callback, so a cancel also
			// removes the text handler.
			EtceteraAndroidManager.promptCancelledEvent += OnPromptCanceled;
			if (VO.CancelCallback != null)
			{
				callbackDefault = VO.CancelCallback;
			}

			// The handlers are subscribed before the dialog opens, so they are attached by the
			// time the user answers.
			EtceteraAndroid.showAlertPrompt(VO.Title, VO.Message, VO.HintText, VO.PlaceholderText, VO.PositiveButton, VO.NegativeButton);
		}

		private void ShowPromptWithTwoFields()
		{
			callbackWithTwoStrings = VO.TwoFieldTextCallback;

			// Both submit handlers are named OnPromptText. The compiler picks the two-string
			// overload here because it matches this event's delegate.
			EtceteraAndroidManager.twoFieldPromptFinishedWithTextEvent += OnPromptText;
			EtceteraAndroidManager.twoFieldPromptCancelledEvent += OnPromptWithTwoFieldsCanceled;

			if (VO.CancelCallback != null)
			{
				callbackDefault = VO.CancelCallback;
			}
			EtceteraAndroid.showAlertPromptWithTwoFields(VO.Title, VO.Message, VO.HintText, VO.PlaceholderText, VO.HintText2, VO.PlaceholderText2, VO.PositiveButton, VO.NegativeButton);
		}

		private void OnPromptText(string text)
		{
			EtceteraAndroidManager.promptFinishedWithTextEvent -= OnPromptText;
			EtceteraAndroidManager.promptCancelledEvent -= OnPromptCanceled;

			// The callback is copied to a local and the field is cleared before the call, so the
			// field is already empty while the callback runs.
			GenericEvent<string> callback = callbackWithString;
			callbackWithString = null;

			if (VO.CancelCallback != null)
			{
				callbackDefault = null;
			}

			callback(text);
		}

		private void OnPromptText(string text1, string text2)
		{
			EtceteraAndroidManager.twoFieldPromptFinishedWithTextEvent -= OnPromptText;
			EtceteraAndroidManager.twoFieldPromptCancelledEvent -= OnPromptWithTwoFieldsCanceled;

			GenericEvent<string, string> callback = callbackWithTwoStrings;
			callbackWithTwoStrings = null;

			if (VO.CancelCallback != null)
			{
				callbackDefault = null;
			}

			callback(text1, text2);
		}

		/// <summary>
		/// Cancel path for the single-field prompt. It drops the text callback, detaches both
		/// handlers and invokes the cancel callback only when the VO supplied one.
		/// </summary>
		private void OnPromptCanceled()
		{
			callbackWithString = null;
			EtceteraAndroidManager.promptFinishedWithTextEvent -= OnPromptText;
			EtceteraAndroidManager.promptCancelledEvent -= OnPromptCanceled;

			GenericEvent callback = callbackDefault;
			callbackDefault = null;

			if (callback != null)
			{
				callback();
			}
		}

		/// <summary>
		/// Cancel path for the two-field prompt. It mirrors OnPromptCanceled but works on the
		/// two-field events and the two-string callback.
		/// </summary>
		private void OnPromptWithTwoFieldsCanceled()
		{
			callbackWithTwoStrings = null;
			EtceteraAndroidManager.twoFieldPromptFinishedWithTextEvent -= OnPromptText;
			EtceteraAndroidManager.twoFieldPromptCancelledEvent -= OnPromptWithTwoFieldsCanceled;

			GenericEvent callback = callbackDefault;
			callbackDefault = null;

			if (callback != null)
			{
				callback();
			}
		}
	}
}
