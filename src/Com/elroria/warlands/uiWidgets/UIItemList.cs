using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.uiWidgets
{
    /// <summary>
    /// A list of UI elements laid out one after the other in its content, in the list's direction.
    /// The elements are the active children of the content in sibling order; the content is sized
    /// to hold them plus AdditionalEmptySpace, and the scroll rect (if any) scrolls over it.
    /// </summary>
    public class UIItemList : MonoBehaviour
    {
        [SerializeField] private RectTransform content;
        [SerializeField] private ScrollRect scrollRect;
        [SerializeField] private ListDirection direction = ListDirection.Down;
        [SerializeField] private float spacing;

        private readonly List<RectTransform> elements = new List<RectTransform>();
        private bool repositionOnLateUpdate;
        private bool resetScrollOnLateUpdate;

        /// <summary>
        /// Extra space after the last element, e.g. to keep a panel over the list end from
        /// covering entries.
        /// </summary>
        public int AdditionalEmptySpace { get; set; }

        private RectTransform Content
        {
            get
            {
                if (content == null)
                {
                    content = scrollRect != null && scrollRect.content != null
                        ? scrollRect.content
                        : transform as RectTransform;
                }

                return content;
            }
        }

        private bool IsVertical
        {
            get { return direction == ListDirection.Down || direction == ListDirection.Up; }
        }

        public void AddElement(RectTransform element)
        {
            element.SetParent(Content, false);
            RepositionNow();
        }

        /// <summary>
        /// Takes the element out of the list and destroys it.
        /// </summary>
        public void RemoveElement(RectTransform element)
        {
            if (element == null)
            {
                return;
            }

            elements.Remove(element);
            element.SetParent(null, false);
            Destroy(element.gameObject);
            RepositionNow();
        }

        /// <summary>
        /// Destroys every child of the content, active or not.
        /// </summary>
        public void RemoveAllElements()
        {
            var children = new List<Transform>();
            foreach (Transform child in Content)
            {
                children.Add(child);
            }

            foreach (var child in children)
            {
                child.SetParent(null, false);
                Destroy(child.gameObject);
            }

            elements.Clear();
            RepositionNow(true);
        }

        public int NumOfElements()
        {
            return elements.Count;
        }

        /// <summary>
        /// The element at the index as of the last reposition.
        /// </summary>
        public RectTransform GetElementAt(int index)
        {
            return elements[index];
        }

        /// <summary>
        /// Lays the active children of the content out again and resizes the content; the scroll
        /// goes back to the start when resetScrollPosition is set.
        /// </summary>
        public void RepositionNow(bool resetScrollPosition = false)
        {
            repositionOnLateUpdate = false;
            elements.Clear();

            float offset = 0f;
            foreach (Transform child in Content)
            {
                var element = child as RectTransform;
                if (element == null || !element.gameObject.activeSelf)
                {
                    continue;
                }

                if (elements.Count > 0)
                {
                    offset += spacing;
                }

                elements.Add(element);
                element.anchoredPosition = PositionAt(offset);
                offset += Length(element);
            }

            offset += AdditionalEmptySpace;
            Content.sizeDelta = IsVertical
                ? new Vector2(Content.sizeDelta.x, offset)
                : new Vector2(offset, Content.sizeDelta.y);

            if (resetScrollPosition)
            {
                Content.anchoredPosition = Vector2.zero;
            }
        }

        /// <summary>
        /// Repositions once at the end of this frame, after all changes of the frame are made.
        /// </summary>
        public void RepositionOnLateUpdate(bool resetScrollPosition = false)
        {
            repositionOnLateUpdate = true;
            resetScrollOnLateUpdate |= resetScrollPosition;
        }

        private void LateUpdate()
        {
            if (repositionOnLateUpdate)
            {
                bool reset = resetScrollOnLateUpdate;
                resetScrollOnLateUpdate = false;
                RepositionNow(reset);
            }
        }

        /// <summary>
        /// Scrolls so that the element at the index starts at the start of the view; an index
        /// past either end is clamped. Returns the focused element's object, null for an empty list.
        /// </summary>
        public GameObject FocusOnItem(int index)
        {
            if (elements.Count == 0)
            {
                return null;
            }

            index = Mathf.Clamp(index, 0, elements.Count - 1);
            Vector2 position = elements[index].anchoredPosition;
            Content.anchoredPosition = -position;
            return elements[index].gameObject;
        }

        /// <summary>
        /// Moves the content by the offset.
        /// </summary>
        public void Scroll(Vector2 offset)
        {
            Content.anchoredPosition += offset;
        }

        private float Length(RectTransform element)
        {
            return IsVertical ? element.sizeDelta.y : element.sizeDelta.x;
        }

        private Vector2 PositionAt(float offset)
        {
            switch (direction)
            {
                case ListDirection.Up:
                    return new Vector2(0f, offset);
                case ListDirection.Right:
                    return new Vector2(offset, 0f);
                case ListDirection.Left:
                    return new Vector2(-offset, 0f);
                default:
                    return new Vector2(0f, -offset);
            }
        }
    }
}
