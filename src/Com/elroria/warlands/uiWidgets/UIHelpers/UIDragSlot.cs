using UnityEngine;

namespace com.elroria.warlands.uiWidgets.UIHelpers
{
    /// <summary>
    /// A place that holds at most one dragged object (a UIDraggableItem); empty while
    /// ObjectInSlot is null.
    /// </summary>
    public class UIDragSlot : MonoBehaviour
    {
        public GameObject ObjectInSlot { get; private set; }

        /// <summary>
        /// Puts the object into the slot: it becomes the slot's child at the slot's centre.
        /// </summary>
        public void SetContent(GameObject objectToPlace)
        {
            ObjectInSlot = objectToPlace;
            objectToPlace.transform.SetParent(transform, false);
            objectToPlace.transform.localPosition = Vector3.zero;
        }

        /// <summary>
        /// Empties the slot; the object itself stays where it is.
        /// </summary>
        public void ClearContent()
        {
            ObjectInSlot = null;
        }
    }
}
