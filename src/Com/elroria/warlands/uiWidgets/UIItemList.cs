using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.uiWidgets
{
    /// <summary>
    /// A list of UI elements laid out one after another along its direction, with a spacing
    /// between them and AdditionalEmptySpace after the last one. Elements are children of this
    /// transform; the content size follows the elements. An optional scroll rect is moved by
    /// Scroll and FocusOnItem, and put back to the start when a reposition resets the scroll.
    /// </summary>
    public class UIItemList : MonoBehaviour
    {
        [SerializeField] private ListDirection direction = ListDirection.Down;
        [SerializeField] private float spacing;
        [SerializeField] private ScrollRect scrollRect;

        private readonly List<RectTransform> elements = new List<RectTransform>();
        private bool repositionPending;
        private bool resetScrollPending;

        public float AdditionalEmptySpace { get; set; }

        public void AddElement(RectTransform element)
        {
            element.SetParent(transform, false);
            elements.Add(element);
            RepositionOnLateUpdate(false);
        }

        /// <summary>
        /// Takes the element out of the list and destroys it.
        /// </summary>
        public void RemoveElement(RectTransform element)
        {
            if (elements.Remove(element))
            {
                Destroy(element.gameObject);
                RepositionOnLateUpdate(false);
            }
        }

        public void RemoveAllElements()
        {
            foreach (RectTransform element in elements)
            {
                if (element != null)
                    Destroy(element.gameObject);
            }
            elements.Clear();
            RepositionOnLateUpdate(true);
        }

        public int NumOfElements()
        {
            return elements.Count;
        }

        public RectTransform GetElementAt(int index)
        {
            return index >= 0 && index < elements.Count ? elements[index] : null;
        }

        /// <summary>
        /// Scrolls so that the element at the index is at the start of the view; null when there
        /// is no such element.
        /// </summary>
        public GameObject FocusOnItem(int index)
        {
            RectTransform element = GetElementAt(index);
            if (element == null)
                return null;
            RepositionNow(false);
            RectTransform content = Content;
            if (content != null)
                content.anchoredPosition = -element.anchoredPosition;
            return element.gameObject;
        }

        public void Scroll(Vector2 delta)
        {
            RectTransform content = Content;
            if (content != null)
                content.anchoredPosition += delta;
        }

        public void RepositionOnLateUpdate(bool resetScroll = true)
        {
            repositionPending = true;
            resetScrollPending |= resetScroll;
        }

        public void RepositionNow(bool resetScroll = true)
        {
            elements.RemoveAll(element => element == null);
            Vector2 step = DirectionVector;
            float position = 0f;
            foreach (RectTransform element in elements)
            {
                if (!element.gameObject.activeSelf)
                    continue;
                element.anchoredPosition = step * position;
                position += Length(element) + spacing;
            }
            if (position > 0f)
                position -= spacing;
            position += AdditionalEmptySpace;

            RectTransform own = transform as RectTransform;
            if (own != null)
            {
                bool vertical = direction == ListDirection.Up || direction == ListDirection.Down;
                own.sizeDelta = vertical ? new Vector2(own.sizeDelta.x, position) : new Vector2(position, own.sizeDelta.y);
            }
            if (resetScroll && Content != null)
                Content.anchoredPosition = Vector2.zero;

            repositionPending = false;
            resetScrollPending = false;
        }

        private void LateUpdate()
        {
            if (repositionPending)
                RepositionNow(resetScrollPending);
        }

        private RectTransform Content
        {
            get { return scrollRect != null ? scrollRect.content : null; }
        }

        private Vector2 DirectionVector
        {
            get
            {
                switch (direction)
                {
                    case ListDirection.Up: return Vector2.up;
                    case ListDirection.Right: return Vector2.right;
                    case ListDirection.Left: return Vector2.left;
                    default: return Vector2.down;
                }
            }
        }

        private float Length(RectTransform element)
        {
            return direction == ListDirection.Up || direction == ListDirection.Down ? element.sizeDelta.y : element.sizeDelta.x;
        }
    }
}
