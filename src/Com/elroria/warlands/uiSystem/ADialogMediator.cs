/*
 * Base mediators for dialog screens. They hook the view's focus and close events, restore a saved
 * view state when the dialog opens, and save it back into the dialog model when it closes. Opening
 * also resets the dialog navigator and announces the dialog as on screen. A property update
 * applies a navigation bar dialog type before handing over to the subclass hook. The one-parameter
 * variant uses NullScreenProperties and leaves that hook empty.
 */
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.uiSystem
{
	public abstract class ADialogMediator<TView> : ADialogMediator<TView, NullScreenProperties>
		where TView : ADialogScreenView
	{
		protected sealed override void OnDialogPropertiesUpdate()
		{}
	}

	public abstract class ADialogMediator<TView, TProperties> : AScreenMediator<TView, TProperties, IDialogModelReader>
		where TView : ADialogScreenView
		where TProperties : IScreenPropertiesVO
	{
		DialogModel writeAccessDialogModel;

		[Inject]
		public CloseDialogSignal CloseDialogSignal { protected get; set; }

		[Inject]
		public DialogIsOnScreensSignal DialogIsOnScreensSignal { protected get; set; }

		public sealed override void OnRegister()
		{
			base.OnRegister();

			View.DialogFocusBack += OnFocusBack;
			View.DialogLostFocus += OnFocusLost;

			// The reader is cast to the writable DialogModel so that OnScreenClosing can store
			// state; the result is null if the reader is not a DialogModel.
			writeAccessDialogModel = ModelReader as DialogModel;

			View.CloseButtonClicked += RequestClose;
		}

		public sealed override void OnRemove()
		{
			base.OnRemove();

			// Assigning null clears every close handler at once, including the RequestClose
			// handler added in OnRegister.
			View.CloseButtonClicked = null;
			writeAccessDialogModel = null;
		}

		protected sealed override void OnScreenOpening()
		{
			base.OnScreenOpening();
			
			// Restore screen state here if necessary
			var state = ModelReader.GetScreenStateByInstanceIdentifier(View.InstanceIdentifier);
			if(state != null)
			{
				RestoreState(state);
			}

			View.ResetDialogNavigator();

			DialogIsOnScreensSignal.Dispatch(View.ScreenId);
		}

		protected sealed override void OnPropertiesUpdate()
		{
			var basicDialogProperties = CurrentProperties as BasicDialogScreenPropertiesVO;
			// Only a BasicDialogScreenPropertiesVO whose type is not None changes the navigation
			// bar; the subclass hook runs in every case.
			if(basicDialogProperties != null && basicDialogProperties.DialogType != DialogType.None)
			{
				View.NavigationbarDialogSetup.DialogType = basicDialogProperties.DialogType;

				View.UpdateDialogNavigator();
			}
			OnDialogPropertiesUpdate();
		}

		protected abstract void OnDialogPropertiesUpdate();

		protected virtual void RestoreState(ScreenViewState state)
		{
			View.RestoreState(state);
		}

		protected virtual void OnFocusBack()
		{}

		protected virtual void OnFocusLost()
		{}

		protected virtual void RequestClose()
		{
			CloseDialogSignal.Dispatch(View.ScreenId);
		}

		protected sealed override void OnScreenClosing()
		{
			// State is saved before the base closing logic runs. It is keyed by the view's
			// instance identifier so that OnScreenOpening can restore it for the same instance.
			var state = View.SaveState();
			if(state != null)
			{
				writeAccessDialogModel.AddScreenState(View.InstanceIdentifier, state);
			}
			base.OnScreenClosing();
		}
	}
}
