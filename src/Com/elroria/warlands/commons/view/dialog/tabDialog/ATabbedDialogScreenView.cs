using System;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;

namespace com.elroria.warlands.commons.view.dialog.tabDialog
{
	/// <summary>
	/// A dialog with tabs: each tab has a button and a content view; one content view may serve
	/// several tabs (it reads CurrentTabIndex). A tab made inaccessible hides its button and can
	/// not be changed to. A click on a tab button only reports TabSelected, so the mediator decides
	/// whether and when the tab changes; ChangeTab shows the tab, sets the title of that index,
	/// logs the tab shown and reports TabChanged.
	/// </summary>
	public abstract class ATabbedDialogScreenView : ADialogScreenView
	{
		[Serializable]
		public class Tab
		{
			public GameObject button;
			public ATabView content;
		}

		[Header("ATabbedDialogScreenView")]
		[SerializeField]
		private Tab[] tabs = new Tab[0];

		private bool[] inaccessible = new bool[0];

		public event GenericEvent<int> TabSelected;
		public event GenericEvent<int> TabChanged;

		public int CurrentTabIndex { get; private set; } = -1;

		public int TabCount
		{
			get { return tabs.Length; }
		}

		public bool IsTabAccessible(int index)
		{
			return index >= 0 && index < tabs.Length && !(index < inaccessible.Length && inaccessible[index]);
		}

		public void SetTabAccessibility(int index, bool accessible)
		{
			if (index < 0 || index >= tabs.Length)
				return;
			if (inaccessible.Length != tabs.Length)
				Array.Resize(ref inaccessible, tabs.Length);
			inaccessible[index] = !accessible;
			if (tabs[index].button != null)
				tabs[index].button.SetActive(accessible);
		}

		/// <summary>
		/// Hides every content and forgets the current tab; the next ChangeTab shows one again.
		/// </summary>
		public void InitTabs()
		{
			foreach (Tab tab in tabs)
			{
				if (tab.content != null)
				{
					tab.content.DialogScreenId = ScreenId;
					tab.content.Hide();
				}
			}
			CurrentTabIndex = -1;
		}

		/// <summary>
		/// An inaccessible or unknown index leaves the current tab. Changing between two tabs of
		/// one content view hides and shows it again, so it reloads for the new index.
		/// </summary>
		public void ChangeTab(int index)
		{
			if (!IsTabAccessible(index) || index == CurrentTabIndex)
				return;
			if (CurrentTabIndex >= 0 && tabs[CurrentTabIndex].content != null)
				tabs[CurrentTabIndex].content.Hide();
			CurrentTabIndex = index;
			ATabView content = tabs[index].content;
			if (content != null)
			{
				content.DialogScreenId = ScreenId;
				content.CurrentTabIndex = index;
				content.Show();
			}
			if (dialogNavigatorComponent != null)
				SetTitleText(index);
			Debug.Log(ScreenId + ": tab " + index + (content != null ? " (" + content.name + ")" : string.Empty));
			TabChanged.Fire(index);
		}

		/// <summary>
		/// Shows the first accessible tab when none is shown, and the current tab again when the
		/// dialog is shown again (its close hid it).
		/// </summary>
		public void EnsureTabShown()
		{
			if (CurrentTabIndex >= 0)
			{
				ATabView current = tabs[CurrentTabIndex].content;
				if (current != null && !current.IsShown)
					current.Show();
				return;
			}
			for (int i = 0; i < tabs.Length; i++)
			{
				if (IsTabAccessible(i))
				{
					ChangeTab(i);
					return;
				}
			}
		}

		public void NotifyTabsDialogOpened()
		{
			ForEachContent(content => content.NotifyDialogOpened());
		}

		public void NotifyTabsDialogClosed()
		{
			if (CurrentTabIndex >= 0 && tabs[CurrentTabIndex].content != null)
				tabs[CurrentTabIndex].content.Hide();
			ForEachContent(content => content.NotifyDialogClosed());
		}

		public void NotifyTabsDialogPropertiesUpdated()
		{
			ForEachContent(content => content.NotifyDialogPropertiesUpdated());
		}

		/// <summary>
		/// Each content view once, even when it serves several tabs.
		/// </summary>
		private void ForEachContent(Action<ATabView> action)
		{
			for (int i = 0; i < tabs.Length; i++)
			{
				ATabView content = tabs[i].content;
				if (content != null && Array.FindIndex(tabs, tab => tab.content == content) == i)
				{
					content.DialogScreenId = ScreenId;
					action(content);
				}
			}
		}

		public void UI_OnTabClicked(int index)
		{
			TabSelected.Fire(index);
		}
	}
}
