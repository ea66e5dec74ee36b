using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.EventSystems;

namespace com.elroria.warlands.uiWidgets.UIHelpers
{
    /// <summary>
    /// An object that sits in a UIDragSlot and can be dragged. While dragged it moves within
    /// draggingT; on release over a slot it reports that slot (free or taken), over anything else
    /// the object it was released on. Moving between slots is left to the listeners.
    /// </summary>
    public class UIDraggableItem : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public event GenericEvent StartedDraggingEvent;
        public event GenericEvent<UIDragSlot> DraggedIntoSlotEvent;
        public event GenericEvent<UIDragSlot> DraggedIntoFreeSlotEvent;
        public event GenericEvent<GameObject> DraggedOntoAGameObjectEvent;

        /// <summary>
        /// The transform the item is moved in while dragged.
        /// </summary>
        protected RectTransform draggingT;

        public UIDragSlot CurrentSlot { get; private set; }

        /// <summary>
        /// Leaves the current slot (if any) and takes the given one.
        /// </summary>
        public void OccupySlot(UIDragSlot slot)
        {
            if (CurrentSlot != null && CurrentSlot.ObjectInSlot == gameObject)
            {
                CurrentSlot.ClearContent();
            }

            CurrentSlot = slot;
            slot.SetContent(gameObject);
        }

        /// <summary>
        /// Puts the item back at the centre of its slot.
        /// </summary>
        public void ReturnToSlot()
        {
            if (CurrentSlot == null)
            {
                return;
            }

            transform.SetParent(CurrentSlot.transform, false);
            transform.localPosition = Vector3.zero;
        }

        /// <summary>
        /// Lets the item be hit by the pointer (and so dragged) again.
        /// </summary>
        protected void ActivateRaycasting()
        {
            SetBlocksRaycasts(true);
        }

        protected void DeactivateRaycasting()
        {
            SetBlocksRaycasts(false);
        }

        private void SetBlocksRaycasts(bool blocks)
        {
            var group = GetComponent<CanvasGroup>() ?? gameObject.AddComponent<CanvasGroup>();
            group.blocksRaycasts = blocks;
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (!enabled)
            {
                return;
            }

            if (draggingT != null)
            {
                transform.SetParent(draggingT, true);
            }

            StartedDraggingEvent.Fire();
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (!enabled)
            {
                return;
            }

            transform.position = new Vector3(eventData.position.x, eventData.position.y, transform.position.z);
        }

        /// <summary>
        /// Reports where the item was released; a slot is found on the released-on object or
        /// above it.
        /// </summary>
        public void OnEndDrag(PointerEventData eventData)
        {
            if (!enabled)
            {
                return;
            }

            GameObject target = eventData.pointerCurrentRaycast.gameObject ?? eventData.pointerEnter;
            UIDragSlot slot = target != null ? target.GetComponentInParent<UIDragSlot>() : null;

            if (slot == null)
            {
                ReturnToSlot();
                DraggedOntoAGameObjectEvent.Fire(target);
            }
            else if (slot.ObjectInSlot == null)
            {
                DraggedIntoFreeSlotEvent.Fire(slot);
            }
            else
            {
                DraggedIntoSlotEvent.Fire(slot);
            }
        }
    }
}
