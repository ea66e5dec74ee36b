/*
 * Shows items in two mirrored grids of drag slots, one for the castle and one for the hero, and
 * turns drags, selections and button clicks into events for listeners. Setup must run first: it
 * reads the slot height and grid spacing that sizing uses, and it decides from whether the hero is
 * in its home castle if anything can be moved. CreateNewSlots builds the grids, then
 * SetupAnAssigmentItem places or refreshes one item view per item and side, all kept in one
 * dictionary. Item views report drops back through ItemDragged, which fires a move event only when
 * the drop lands in the other side's grid.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.fileLoading.delegates;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets.UIHelpers;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.heroes
{
	/// <summary>
	/// Setup and SetupAnAssigmentItem are virtual, and the slot lists and item dictionary are
	/// protected, so derived views work on the same state.
	/// </summary>
	[RequireComponent(typeof(RectTransform))]
	public abstract class AHeroDialogAssignmentView : View
	{
		/// <summary>
		/// Fired when a drag ends without a move, whether the item was dropped in its own grid or
		/// onto an object that is no slot.
		/// </summary>
		public GenericEvent AssignmentIsIdleEvent;
		public event GenericEvent StartedDraggingEvent;

		public event GenericEvent MoveAllItemsToHeroEvent;
		public event GenericEvent MoveAllItemsToCastleEvent;

		public event GenericEvent EnabledEvent;
		public event GenericEvent DisabledEvent;

		public event GenericEvent<int> MoveItemToHeroEvent;
		public event GenericEvent<int> MoveItemToCastleEvent;
		public event GenericEvent<int, int> MoveItemsToHeroEvent;

		public event GenericEvent<HeroDialogAssignViewItem, bool> AssignItemSelectedEvent;
		public event GenericEvent<int> OpenItemInfoEvent;

		[SerializeField] protected RectTransform castleScrollRect;
		[SerializeField] protected RectTransform heroScrollRect;

		[SerializeField] protected Button[] moveAllButtons;

		[SerializeField] protected GameObject blocker;
		/// <summary>
		/// Set in Setup and passed into each item view through Init and SetBehaviour, so dragging,
		/// buttons and blockers follow it.
		/// </summary>
		protected bool isHeroInCastle;
		[SerializeField] protected HeroDialogAssignViewItem itemViewPrefab;

		[SerializeField] protected UIDragSlot itemSlotPrefab;
		protected int itemIDSelected;

		protected string resourcesPathForSpriteIcon;
		protected float slotHeight;
		protected float slotSpacing;

		protected readonly List<UIDragSlot> castleSlots = new List<UIDragSlot>();
		/// <summary>
		/// Keyed by item XML id plus placement, e.g. item 12 on the hero side is "12_Hero", so the
		/// same item can have one view per side.
		/// </summary>
		protected readonly Dictionary<string, HeroDialogAssignViewItem> assignItemsList = new Dictionary<string, HeroDialogAssignViewItem>();
		protected readonly List<UIDragSlot> heroSlots = new List<UIDragSlot>();

		public int HeroID { get; set; }

		public virtual void Setup(HeroInfoVO heroInfo)
		{
			// The hero grid is sized with the castle grid's spacing as well.
			slotHeight = itemSlotPrefab.rectTransform().sizeDelta.y;
			slotSpacing = castleScrollRect.GetComponent<GridLayoutGroup>().spacing.y;
			isHeroInCastle = heroInfo.State == DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.IN_HOME_CASTLE;

			// When the hero is away, the move-all buttons are disabled and the blocker is shown.
			for (int i = 0; i < moveAllButtons.Length; i++)
				moveAllButtons[i].interactable = isHeroInCastle;

			blocker.SetActive(!isHeroInCastle);
		}

		public void CreateNewSlots(int amount)
		{
			// Returns early once the castle grid already holds at least amount slots; otherwise it
			// adds amount slots to each grid in pairs.
			if (castleSlots.Count >= amount)
				return;

			// Both grids scroll back to the top before they grow.
			castleScrollRect.anchoredPosition = Vector3.zero;
			heroScrollRect.anchoredPosition = Vector3.zero;
			for (int i = 0; i < amount; i++)
			{
				CreateNewSlot(castleScrollRect, castleSlots);
				CreateNewSlot(heroScrollRect, heroSlots);
			}

			UpdateSCrollRectSize(castleScrollRect);
			UpdateSCrollRectSize(heroScrollRect);
		}

		private void UpdateSCrollRectSize(RectTransform scrollRect)
		{
			// The grid is treated as two columns: 7 children with slot height 100 and spacing 10
			// give ceil(3.5) = 4 rows, so the height is 440.
			scrollRect.sizeDelta = new Vector2(scrollRect.sizeDelta.x, (slotHeight + slotSpacing) * Mathf.CeilToInt(scrollRect.childCount / 2.0f));
		}

		protected void CreateNewSlot(RectTransform placementArea, List<UIDragSlot> listToAdd)
		{
			UIDragSlot slot = Instantiate(itemSlotPrefab);
			// SetParent keeps the world position by default, so local position and scale are reset
			// to sit cleanly in the grid.
			slot.transform.SetParent(placementArea.transform);
			slot.transform.localPosition = Vector3.zero;
			slot.transform.localScale = Vector3.one;

			listToAdd.Add(slot);
		}

		protected static string ConvertToInternalItemID(int itemXMLId, AssignmentItemViewPlacement placement)
		{
			return itemXMLId + "_" + placement;
		}

		public virtual void SetupAnAssigmentItem(int amount, int itemXMLID, AssignmentItemViewPlacement placement)
		{
			// An existing view for this id and side is updated and reused; otherwise a new one is
			// created.
			string itemID = ConvertToInternalItemID(itemXMLID, placement);

			//Update the item, if we already use it
			if (assignItemsList.ContainsKey(itemID))
			{
				assignItemsList[itemID].ChangeAmount(amount);
				assignItemsList[itemID].SetBehaviour(isHeroInCastle);

				// A visible item snaps back to its slot, undoing any drag offset.
				if (assignItemsList[itemID].gameObject.activeSelf)
				{
					//update the item position so we don't leave it at the moved position
					assignItemsList[itemID].ReturnToSlot();
					return;
				}

				//if the current item is not shown, take an empty slot and show that item again
				UIDragSlot freeSlot = placement == AssignmentItemViewPlacement.Castle ? ReturnAvailableSlot(castleSlots) : ReturnAvailableSlot(heroSlots);
				// If the side is full, the hidden item stays hidden.
				if (freeSlot != null)
				{
					assignItemsList[itemID].OccupySlot(freeSlot);
					assignItemsList[itemID].gameObject.SetActive(true);
				}

				return;
			}

			CreateAssignmentItem(amount, itemXMLID, placement, itemID);
		}

		private void CreateAssignmentItem(int amount, int itemXMLID, AssignmentItemViewPlacement placement, string itemID)
		{
			HeroDialogAssignViewItem assignItem = Instantiate(itemViewPrefab);
			// The assignment view's own RectTransform is handed in as the transform the item is
			// dragged within.
			assignItem.Init(itemXMLID, amount, GetComponent<RectTransform>(), placement, isHeroInCastle);

			assignItemsList.Add(itemID, assignItem);

			assignItem.TransferedOverEvent += ItemDragged;
			assignItem.SelectedEvent += ItemSelectedEvent;
			// These two lines add the view's current handler lists, which are fixed delegates at
			// this point, so handlers subscribed to the view later don't reach items created
			// earlier.
			assignItem.StartedDraggingEvent += StartedDraggingEvent;
			assignItem.DraggedOntoAGameObjectEvent += OnItemDragged;
			assignItem.InfoRequestEvent += OpenItemInfoEvent;

			//Move the item to an empty slot
			UIDragSlot freeSlot = placement == AssignmentItemViewPlacement.Castle ? ReturnAvailableSlot(castleSlots) : ReturnAvailableSlot(heroSlots);
			// Without a slot the item stays hidden until a later call finds one for it.
			if (freeSlot != null)
			{
				assignItem.OccupySlot(freeSlot);
			}
			else
			{
				assignItem.gameObject.SetActive(false);
			}
		}

		public void SetupIcon(int itemId, string itemName, AssignmentItemViewPlacement placement)
		{
			string itemID = ConvertToInternalItemID(itemId, placement);
			// Needs a view created by SetupAnAssigmentItem for this id and side, or the dictionary
			// lookup throws; the sprite arrives through the SetIcon callback.
			AssetProvider.Instance.GetAsset<Sprite>(itemName, assignItemsList[itemID].SetIcon);
		}

		private static UIDragSlot ReturnAvailableSlot(List<UIDragSlot> slots)
		{
			// Returns the first empty slot in list order, so items fill the grid from the top, and
			// null when every slot is taken.
			for (int i = 0; i < slots.Count; i++)
			{
				UIDragSlot slot = slots[i];
				if (slot.ObjectInSlot == null)
					return slot;
			}

			return null;
		}

		private void OnItemDragged(GameObject notAUISlot)
		{
			AssignmentIsIdleEvent.Fire();
		}

		/// <summary>
		/// When an item was transfered over
		/// Try to fire the correct event, so we can assign the items correct
		/// </summary>
		private void ItemDragged(int itemXMLID, AssignmentItemViewPlacement placement, UIDragSlot dragslot)
		{
			HeroDialogAssignViewItem assgItem = assignItemsList[ConvertToInternalItemID(itemXMLID, placement)];
			// Example: castle item 12 dropped into a hero slot is not in castleSlots, so
			// MoveItemToHeroEvent fires with 12; dropped into a castle slot, only the idle event
			// fires.
			switch (placement)
			{
				case AssignmentItemViewPlacement.Castle:
					if (castleSlots.Contains(dragslot))
						AssignmentIsIdleEvent.Fire();
					else
						MoveItemToHeroEvent.Fire(itemXMLID);

					break;
				case AssignmentItemViewPlacement.Hero:
					if (heroSlots.Contains(dragslot))
						AssignmentIsIdleEvent.Fire();
					else
						MoveItemToCastleEvent.Fire(itemXMLID);

					break;
			}

			// In every case the item returns to its own slot; this view never moves it between
			// grids itself.
			assgItem.ReturnToSlot();
		}

		protected void ItemSelectedEvent(HeroDialogAssignViewItem item, bool selected)
		{
			AssignItemSelectedEvent.Fire(item, selected);
			// Only a new selection scrolls; deselecting leaves both grids as they are.
			if (selected)
				LevelScrollRectsToSelectedItems(item.ItemID);
		}

		private void LevelScrollRectsToSelectedItems(int itemID)
		{
			// Both sides are scrolled, so the same item lines up in each grid.
			string castleItemId = ConvertToInternalItemID(itemID, AssignmentItemViewPlacement.Castle);
			string heroItemId = ConvertToInternalItemID(itemID, AssignmentItemViewPlacement.Hero);

			ScrollContentToSelectedItem(castleItemId, castleScrollRect);
			ScrollContentToSelectedItem(heroItemId, heroScrollRect);
		}

		private void ScrollContentToSelectedItem(string itemID, Transform scrollRect)
		{
			if (assignItemsList.ContainsKey(itemID) && assignItemsList[itemID].gameObject.activeSelf)
			{
				//ItemView slots
				Vector3 newPos = scrollRect.rectTransform().anchoredPosition;
				RectTransform slotRTransform = assignItemsList[itemID].CurrentSlot.rectTransform();
				// Example: a slot at y -250 with height 100 gives a content position of 200.
				newPos.y = Mathf.Abs(slotRTransform.anchoredPosition.y) - slotRTransform.sizeDelta.y/2;
				scrollRect.rectTransform().anchoredPosition = newPos;
			}
			else
			{
				//scrollback to top
				scrollRect.rectTransform().anchoredPosition = Vector3.zero;
			}
		}

		/// <summary>
		/// Item views stay in the dictionary, so a later SetupAnAssigmentItem shows them again in a
		/// free slot.
		/// </summary>
		public void CleanUpSlots()
		{
			CleanUpSlots(heroSlots);
			CleanUpSlots(castleSlots);
		}

		private static void CleanUpSlots(List<UIDragSlot> slots)
		{
			for (int i = 0; i < slots.Count; i++)
			{
				UIDragSlot slot = slots[i];
				if (slot.ObjectInSlot != null)
				{
					//set the item itself to inactive, the slots are always active 
					slot.ObjectInSlot.SetActive(false);
					slot.ClearContent();
				}
			}
		}

		public void TransferItemToHero(int itemId, int quantity)
		{
			// Only fires while this view's object is active.
			if (gameObject.activeSelf)
				MoveItemsToHeroEvent.Fire(itemId, quantity);
		}

		public void UI_OnMoveAllToHero()
		{
			MoveAllItemsToHeroEvent.Fire();
		}

		public void UI_OnMoveAllToCastle()
		{
			MoveAllItemsToCastleEvent.Fire();
		}

		public void OnEnable()
		{
			EnabledEvent.Fire();
		}

		public void OnDisable()
		{
			DisabledEvent.Fire();
		}
	}
}
