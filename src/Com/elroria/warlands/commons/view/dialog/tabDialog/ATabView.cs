using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using strange.extensions.mediation.impl;

namespace com.elroria.warlands.commons.view.dialog.tabDialog
{
	/// <summary>
	/// The content of one or more tabs of a tabbed dialog. The dialog tells it when the dialog
	/// opens and closes, when its properties change and when the tab is shown or hidden;
	/// CurrentTabIndex says for which tab it is shown.
	/// </summary>
	public abstract class ATabView : View
	{
		public int CurrentTabIndex { get; set; }

		public bool IsShown { get; private set; }

		/// <summary>
		/// The screen of the dialog the tab belongs to; its properties are the tab's properties.
		/// </summary>
		public ScreenIdentifier DialogScreenId { get; set; }

		public GenericEvent DialogOpened { get; set; }
		public GenericEvent DialogClosed { get; set; }
		public GenericEvent DialogPropertiesUpdated { get; set; }
		public GenericEvent Shown { get; set; }
		public GenericEvent Hidden { get; set; }

		public void Show()
		{
			gameObject.SetActive(true);
			IsShown = true;
			Shown.Fire();
		}

		public void Hide()
		{
			if (IsShown)
			{
				IsShown = false;
				Hidden.Fire();
			}
			gameObject.SetActive(false);
		}

		public void NotifyDialogOpened()
		{
			DialogOpened.Fire();
		}

		public void NotifyDialogClosed()
		{
			DialogClosed.Fire();
		}

		public void NotifyDialogPropertiesUpdated()
		{
			DialogPropertiesUpdated.Fire();
		}
	}
}
