/*
 * Shows one item in one grid with its amount, icon, selection mark and blocker, and passes drops,
 * selection toggles and info clicks up as events carrying its item id. Init must run first,
 * because it sets the id and placement, hooks the drop events of the draggable base and applies
 * the in-castle behaviour.
 */
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.uiWidgets.UIHelpers;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.heroes
{
	public class HeroDialogAssignViewItem : UIDraggableItem
	{
		public event GenericEvent<int, AssignmentItemViewPlacement, UIDragSlot> TransferedOverEvent;
		public event GenericEvent<HeroDialogAssignViewItem, bool> SelectedEvent;
		public event GenericEvent<int> InfoRequestEvent;

		[SerializeField] private Text amountText;
		[SerializeField] private Image icnImage;
		[SerializeField] private GameObject blocker;
		[SerializeField] private GameObject selected;

		public int ItemID { get; private set; }
		public AssignmentItemViewPlacement Placement { get; set; }

		public bool IsSelected
		{
			get { return selected.activeSelf; }
		}

		public void Init(int id, int amount, RectTransform draggableTransform, AssignmentItemViewPlacement myPlacement, bool heroInCastle)
		{
			Placement = myPlacement;

			ItemID = id;

			amountText.text = Localize.Number(amount, 0, LocalizeRoundOption.Round);

			// Drops into an occupied or a free slot both go to the same handler; OnDestroy removes
			// them again.
			DraggedIntoSlotEvent += WasDraggedOver;
			DraggedIntoFreeSlotEvent += WasDraggedOver;

			SetBehaviour(heroInCastle);

			// Drag movement is confined to the transform given by the assignment view.
			draggingT = draggableTransform;
		}

		public void OnDestroy()
		{
			DraggedIntoSlotEvent -= WasDraggedOver;
			DraggedIntoFreeSlotEvent -= WasDraggedOver;
		}

		private void WasDraggedOver(UIDragSlot slot)
		{
			TransferedOverEvent.Fire(ItemID, Placement, slot);
		}

		public void ChangeAmount(int newAmount)
		{
			amountText.text = Localize.Number(newAmount, 0, LocalizeRoundOption.Round);
		}

		/// <summary>
		/// With the hero away, the button, raycasts and this component are all turned off.
		/// </summary>
		public void SetBehaviour(bool heroInCastle)
		{
			Button myButton = GetComponent<Button>();
			if (myButton != null)
				myButton.interactable = heroInCastle;

			if (heroInCastle)
				ActivateRaycasting();
			else
				DeactivateRaycasting();

			// Only castle-side items get the blocker, e.g. with the hero away castle items are
			// covered but hero items are not.
			blocker.SetActive(!heroInCastle && Placement ==AssignmentItemViewPlacement.Castle);

			enabled = heroInCastle;
		}

		public void SetIcon(Sprite icon)
		{
			icnImage.sprite = icon;
		}

		public void Deselect()
		{
			selected.SetActive(false);
		}

		public void UI_OnToggleSelection()
		{
			// The mark is flipped first, so the event carries the new state.
			selected.SetActive(!selected.activeSelf);
			SelectedEvent.Fire(this, selected.activeSelf);
		}

		public void UI_OnOpenInfo()
		{
			InfoRequestEvent.Fire(ItemID);
		}
	}
}
