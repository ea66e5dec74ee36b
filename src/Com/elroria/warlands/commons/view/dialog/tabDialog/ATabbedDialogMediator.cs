using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.commons.view.dialog.tabDialog
{
	/// <summary>
	/// Mediates a tabbed dialog: the tab contents follow the dialog's opening, closing and
	/// properties; a tab button click goes through OnTabSelected (changes the tab unless a dialog
	/// overrides it) and each tab change is announced with DialogTabChangedSignal. After the
	/// properties are handled, the first accessible tab is shown if the dialog chose none; a dialog
	/// shown again (after another covered it) shows its current tab again.
	/// </summary>
	public abstract class ATabbedDialogMediator<TView, TProperties> : ADialogMediator<TView, TProperties>
		where TView : ATabbedDialogScreenView
		where TProperties : IScreenPropertiesVO
	{
		[Inject]
		public DialogTabChangedSignal DialogTabChangedSignal { protected get; set; }

		protected abstract void OnDialogOpen();
		protected abstract void OnDialogClose();
		protected abstract void OnTabbedDialogPropertiesUpdate();

		protected sealed override void OnOpen()
		{
			View.TabSelected += OnTabSelected;
			View.TabChanged += OnTabChanged;
			View.NotifyTabsDialogOpened();
			OnDialogOpen();
			if (!NeedsProperties)
				View.EnsureTabShown();
		}

		protected sealed override void OnClose()
		{
			OnDialogClose();
			View.NotifyTabsDialogClosed();
			View.TabSelected -= OnTabSelected;
			View.TabChanged -= OnTabChanged;
		}

		protected sealed override void OnDialogPropertiesUpdate()
		{
			OnTabbedDialogPropertiesUpdate();
			View.EnsureTabShown();
			View.NotifyTabsDialogPropertiesUpdated();
		}

		protected virtual void OnTabSelected(int tabNumber)
		{
			View.ChangeTab(tabNumber);
		}

		private void OnTabChanged(int tabNumber)
		{
			DialogTabChangedSignal.Dispatch(tabNumber);
		}
	}
}
