using System.Collections.Generic;
using com.elroria.warlands.uiWidgets.enums;
using UnityEngine;

namespace com.elroria.warlands.uiWidgets
{
    /// <summary>
    /// A horizontal strip of entries (the active children of Content, left to right) that is wider
    /// than its view and scrolls sideways. Init measures the entries after they were added.
    /// </summary>
    public class UIHorizontalScrollPanel : MonoBehaviour
    {
        [SerializeField] private RectTransform content;
        [SerializeField] private float spacing;

        private readonly List<float> entryStarts = new List<float>();
        private readonly List<float> entryWidths = new List<float>();

        public RectTransform Content
        {
            get { return content != null ? content : (content = transform as RectTransform); }
        }

        private float ViewWidth
        {
            get
            {
                var view = transform as RectTransform;
                return view == null || view == Content ? 0f : view.sizeDelta.x;
            }
        }

        /// <summary>
        /// Lays the entries out, sizes the content to them and scrolls back to the start.
        /// </summary>
        public void Init()
        {
            entryStarts.Clear();
            entryWidths.Clear();

            float x = 0f;
            foreach (Transform child in Content)
            {
                var entry = child as RectTransform;
                if (entry == null || !entry.gameObject.activeSelf)
                {
                    continue;
                }

                if (entryStarts.Count > 0)
                {
                    x += spacing;
                }

                entryStarts.Add(x);
                entryWidths.Add(entry.sizeDelta.x);
                entry.anchoredPosition = new Vector2(x, entry.anchoredPosition.y);
                x += entry.sizeDelta.x;
            }

            Content.sizeDelta = new Vector2(x, Content.sizeDelta.y);
            Content.anchoredPosition = new Vector2(0f, Content.anchoredPosition.y);
        }

        /// <summary>
        /// Scrolls so that the entry at the index sits at the given side of the view; the scroll
        /// stays within the content, and an unknown index leaves it as it is.
        /// </summary>
        public void ScrollToPosition(UIHorizontalScrollDirection direction, int index)
        {
            if (index < 0 || index >= entryStarts.Count)
            {
                return;
            }

            float scroll = direction == UIHorizontalScrollDirection.Left
                ? entryStarts[index]
                : entryStarts[index] + entryWidths[index] - ViewWidth;
            float maxScroll = Mathf.Max(0f, Content.sizeDelta.x - ViewWidth);
            scroll = Mathf.Clamp(scroll, 0f, maxScroll);

            Content.anchoredPosition = new Vector2(-scroll, Content.anchoredPosition.y);
        }
    }
}
