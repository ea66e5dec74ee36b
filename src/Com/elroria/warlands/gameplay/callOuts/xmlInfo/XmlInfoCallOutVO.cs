using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.gameplay.callOuts.xmlInfo
{
    /// <summary>
    /// What the xml info callout shows for one balancing item: title with icon, subtitle and a
    /// list of icon-value lines (buffs).
    /// </summary>
    public class XmlInfoCallOutVO
    {
        public string TitleText { get; set; }

        /// <summary>
        /// Null when the item has no icon; the view then hides it.
        /// </summary>
        public Sprite TitleIcon { get; set; }

        public string SubTitleText { get; set; }

        /// <summary>
        /// Null until the first line is added.
        /// </summary>
        public List<KeyValuePair<Sprite, string>> Items { get; set; }
    }
}
