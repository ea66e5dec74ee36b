using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace com.elroria.warlands.uiWidgets.eventTrigger
{
    /// <summary>
    /// Raises onLongPress once a pointer has stayed down on the object for the press duration;
    /// lifting or leaving before that cancels it. CurrentDuration tells how far the press has come
    /// (0 to 1).
    /// </summary>
    public class LongPressEventTrigger : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
    {
        [SerializeField] private float pressDuration = 1f;
        [SerializeField] private UnityEvent onLongPress = new UnityEvent();

        private bool pressed;
        private bool raised;
        private float pressedTime;

        public float CurrentDuration
        {
            get { return pressDuration > 0 ? Mathf.Clamp01(pressedTime / pressDuration) : 1f; }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            pressed = true;
            raised = false;
            pressedTime = 0f;
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            Cancel();
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            Cancel();
        }

        private void Update()
        {
            if (!pressed || raised)
            {
                return;
            }

            pressedTime += Time.unscaledDeltaTime;
            if (pressedTime >= pressDuration)
            {
                raised = true;
                onLongPress.Invoke();
            }
        }

        private void Cancel()
        {
            pressed = false;
            pressedTime = 0f;
        }
    }
}
