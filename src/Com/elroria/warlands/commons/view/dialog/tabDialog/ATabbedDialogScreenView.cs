using System.Collections.Generic;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;

namespace com.elroria.warlands.commons.view.dialog.tabDialog
{
	/// <summary>
	/// A dialog with tabs. Tab i shows tabs[i] (one tab view may serve several tabs); a tab that is
	/// not accessible cannot be changed to.
	/// </summary>
	public abstract class ATabbedDialogScreenView : ADialogScreenView
	{
		[Header("ATabbedDialogScreenView")]
		[SerializeField]
		private List<ATabView> tabs = new List<ATabView>();

		private readonly HashSet<int> inaccessibleTabs = new HashSet<int>();
		private ATabView currentTab;

		public int CurrentTabIndex { get; private set; }

		/// <summary>
		/// Raised with the tab index when the player clicks a tab.
		/// </summary>
		public GenericEvent<int> TabSelected { get; set; }

		/// <summary>
		/// Takes the tab views found under the dialog when none are set, in their order.
		/// </summary>
		public void InitTabs()
		{
			if (tabs.Count == 0)
				tabs.AddRange(GetComponentsInChildren<ATabView>(true));
			foreach (ATabView tab in tabs)
				tab.DialogScreenId = ScreenId;
		}

		public void ChangeTab(int index)
		{
			if (index < 0 || index >= tabs.Count || inaccessibleTabs.Contains(index))
				return;
			CurrentTabIndex = index;
			if (currentTab != null)
				currentTab.Hide();
			currentTab = tabs[index];
			currentTab.CurrentTabIndex = index;
			currentTab.Show();
		}

		public void SetTabAccessibility(int index, bool accessible)
		{
			if (accessible)
				inaccessibleTabs.Remove(index);
			else
				inaccessibleTabs.Add(index);
		}

		public void UI_OnTabClicked(int index)
		{
			TabSelected.Fire(index);
		}

		public void NotifyTabsDialogOpened()
		{
			InitTabs();
			foreach (ATabView tab in tabs)
			{
				tab.Hide();
				tab.NotifyDialogOpened();
			}
			currentTab = null;
			ChangeTab(CurrentTabIndex);
		}

		public void NotifyTabsDialogClosed()
		{
			foreach (ATabView tab in tabs)
			{
				tab.Hide();
				tab.NotifyDialogClosed();
			}
			currentTab = null;
		}

		public void NotifyTabsPropertiesUpdated()
		{
			foreach (ATabView tab in tabs)
				tab.NotifyDialogPropertiesUpdated();
		}
	}
}
