using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace com.elroria.warlands.uiWidgets.eventTrigger
{
    /// <summary>
    /// Counts how long the pointer has been held on this element (CurrentDuration) and raises
    /// onLongPress once when the hold reaches the configured duration. Lifting or leaving resets.
    /// </summary>
    public class LongPressEventTrigger : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
    {
        [SerializeField] private float duration = 1f;
        [SerializeField] private UnityEvent onLongPress = new UnityEvent();

        private bool pressed;

        public float CurrentDuration { get; private set; }

        public void OnPointerDown(PointerEventData eventData)
        {
            pressed = true;
            CurrentDuration = 0f;
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            Release();
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            Release();
        }

        private void Release()
        {
            pressed = false;
            CurrentDuration = 0f;
        }

        private void Update()
        {
            if (!pressed)
                return;
            CurrentDuration += Time.deltaTime;
            if (CurrentDuration >= duration)
            {
                pressed = false;
                onLongPress.Invoke();
            }
        }
    }
}
