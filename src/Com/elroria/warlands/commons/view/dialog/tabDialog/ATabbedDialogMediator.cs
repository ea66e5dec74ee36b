using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.commons.view.dialog.tabDialog
{
	/// <summary>
	/// Mediates a tabbed dialog: the tabs learn of the dialog opening and closing, and a clicked
	/// tab is changed to unless OnTabSelected decides otherwise.
	/// </summary>
	public abstract class ATabbedDialogMediator<TView, TProperties> : ADialogMediator<TView, TProperties>
		where TView : ATabbedDialogScreenView
		where TProperties : IScreenPropertiesVO
	{
		protected abstract void OnDialogOpen();
		protected abstract void OnDialogClose();
		protected abstract void OnTabbedDialogPropertiesUpdate();

		protected sealed override void OnOpen()
		{
			View.TabSelected += OnTabSelected;
			View.NotifyTabsDialogOpened();
			OnDialogOpen();
		}

		protected sealed override void OnClose()
		{
			View.TabSelected -= OnTabSelected;
			OnDialogClose();
			View.NotifyTabsDialogClosed();
		}

		protected sealed override void OnDialogPropertiesUpdate()
		{
			OnTabbedDialogPropertiesUpdate();
			View.NotifyTabsPropertiesUpdated();
		}

		protected virtual void OnTabSelected(int tabNumber)
		{
			View.ChangeTab(tabNumber);
		}
	}
}
