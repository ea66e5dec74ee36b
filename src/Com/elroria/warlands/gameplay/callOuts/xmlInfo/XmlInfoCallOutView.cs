/*
 * Fills the callout prefab from an XmlInfoCallOutVO: a title with an optional icon, an optional
 * subtitle, and a row of icon/value items made from a hidden template. Parts with no data are
 * deactivated. The separator under the title shows when items exist, or else only when the
 * subtitle is visible. Because of that, SetSubtitle must run before SetItems, as SetXmlInfo does.
 */
using System.Collections.Generic;
using UnityEngine;
using com.elroria.warlands.gameplay.callOuts.xmlInfo.components;
using com.elroria.warlands.uiSystem;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.callOuts.xmlInfo
{
    public class XmlInfoCallOutView : ACallOutView
    {
        [Header("Title")]
        [SerializeField] private Image titleIcon = null;
        [SerializeField] private Text titleText = null;

        [Header("Subtitle")]
        [SerializeField] private GameObject titleSeparatorGameObject = null;
        [SerializeField] private Text subTitleText = null;

        [Header("Items")]
        [SerializeField] private XmlInfoCallOutItemComponent iconValuePrefab = null;
        [SerializeField] private RectTransform itemContainer = null;

        /// <summary>
        /// Limit handed to RestrictLineLength for the subtitle text.
        /// </summary>
        private int lineLength = 50;

        public void SetXmlInfo(XmlInfoCallOutVO vo)
        {
            SetTitleData(vo.TitleIcon, vo.TitleText);
            SetSubtitle(vo.SubTitleText);
            SetItems(vo.Items);
        }

        private void SetTitleData(Sprite icon, string text)
        {
            // A null icon keeps the previous sprite but hides the image object.
            if (icon != null)
            {
                titleIcon.sprite = icon;
            }
            titleIcon.gameObject.SetActive(icon != null);
            titleText.text = text;
        }

        /// <summary>
        /// Null or empty text hides the subtitle object, and its text is not updated.
        /// </summary>
        private void SetSubtitle(string subtitle = "")
        {
            var hasText = !string.IsNullOrEmpty(subtitle);
            if (hasText)
            { 
                subTitleText.text = subtitle.RestrictLineLength(lineLength);
            }
            subTitleText.gameObject.SetActive(hasText);
        }

        private void SetItems(List<KeyValuePair<Sprite, string>> items = null)
        {
            // The template stays inactive so that only its clones appear in the container.
            iconValuePrefab.gameObject.SetActive(false);

            if (items == null || items.Count == 0)
            {
                itemContainer.gameObject.SetActive(false);
                // With no items, the separator depends on the subtitle's active state, which
                // SetSubtitle has already set.
                titleSeparatorGameObject.SetActive(subTitleText.gameObject.activeSelf);
                return;
            }

            foreach (var localItem in items)
            {
                var newIconValue = Instantiate(iconValuePrefab);
                newIconValue.Icon = localItem.Key;
                newIconValue.Value = localItem.Value;
                // Passing false keeps the clone's local layout values instead of keeping its world
                // position, so the container's layout places it.
                newIconValue.transform.SetParent(itemContainer, false);
                newIconValue.gameObject.SetActive(true);
            }

            itemContainer.gameObject.SetActive(true);
            titleSeparatorGameObject.SetActive(true);
        }
    }
}
