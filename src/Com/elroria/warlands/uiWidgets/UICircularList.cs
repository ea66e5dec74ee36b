using UnityEngine;

namespace com.elroria.warlands.uiWidgets
{
    /// <summary>
    /// Lays the active children out on a circle around this object, evenly spaced from the start
    /// angle; ring menus reposition it after showing or hiding buttons.
    /// </summary>
    public class UICircularList : MonoBehaviour
    {
        [SerializeField] private float radius = 100f;
        [SerializeField] private float startAngle = 90f;

        public void RepositionNow()
        {
            int active = 0;
            foreach (Transform child in transform)
            {
                if (child.gameObject.activeSelf) active++;
            }
            int index = 0;
            foreach (Transform child in transform)
            {
                if (!child.gameObject.activeSelf) continue;
                float angle = (startAngle - 360f * index / active) * Mathf.Deg2Rad;
                child.localPosition = new Vector3(Mathf.Cos(angle) * radius, Mathf.Sin(angle) * radius, 0f);
                index++;
            }
        }
    }
}
