using com.elroria.warlands.uiSystem;
using strange.extensions.mediation.impl;

namespace com.elroria.warlands.commons.view.dialog.tabDialog
{
	/// <summary>
	/// For tabs that read no properties of their dialog.
	/// </summary>
	public abstract class ATabMediator<TView> : ATabMediator<TView, NullScreenProperties> where TView : ATabView
	{
		protected sealed override void OnDialogPropertiesUpdate()
		{
		}
	}

	/// <summary>
	/// Mediates the content of a tab: OnDialogOpen and OnDialogClose follow the dialog, OnOpen and
	/// OnClose the tab being shown and hidden. Properties are the dialog's properties.
	/// </summary>
	public abstract class ATabMediator<TView, TProperties> : Mediator
		where TView : ATabView
		where TProperties : IScreenPropertiesVO
	{
		[Inject]
		public TView View { protected get; set; }

		[Inject]
		public IDialogModelReader DialogModelReader { protected get; set; }

		[Inject]
		public OpenDialogSignal OpenDialogSignal { protected get; set; }

		protected TProperties Properties
		{
			get
			{
				return View.DialogScreenId == null ? default(TProperties) : DialogModelReader.GetProperties<TProperties>(View.DialogScreenId, 0);
			}
		}

		protected abstract void OnOpen();
		protected abstract void OnClose();
		protected abstract void OnDialogPropertiesUpdate();

		protected virtual void OnDialogOpen()
		{
		}

		protected virtual void OnDialogClose()
		{
		}

		protected virtual void OnDestroy()
		{
		}

		public override void OnRegister()
		{
			base.OnRegister();
			View.DialogOpened += OnDialogOpen;
			View.DialogClosed += OnDialogClose;
			View.DialogPropertiesUpdated += OnDialogPropertiesUpdate;
			View.Shown += OnOpen;
			View.Hidden += OnClose;
			// A tab view registers at its Start when its own Awake hides the view's: it may be
			// shown already, in its open dialog.
			if (View.IsShown)
			{
				OnDialogOpen();
				OnOpen();
			}
		}

		public override void OnRemove()
		{
			base.OnRemove();
			// A tab destroyed with its dialog while shown closes first, so it follows no more updates.
			if (View.IsShown)
			{
				OnClose();
			}
			View.DialogOpened -= OnDialogOpen;
			View.DialogClosed -= OnDialogClose;
			View.DialogPropertiesUpdated -= OnDialogPropertiesUpdate;
			View.Shown -= OnOpen;
			View.Hidden -= OnClose;
			// A tab still shown when its dialog goes is closed with it.
			if (View.IsShown)
				OnClose();
			OnDestroy();
		}
	}
}
