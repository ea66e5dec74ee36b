/*
 * Fills up to three stat slots of a nameplate from a view VO. Each slot is a text and an icon that
 * are shown or hidden together.
 */
using com.elroria.warlands.gameplay.nameplates.vos;
using com.elroria.warlands.utils.helpers;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.nameplates.view.components
{
    public class ObjectNameStatsComponent : MonoBehaviour
    {
        [SerializeField]
        private Text[] valueTexts = new Text[3];

        [SerializeField]
        private Image[] sprites = new Image[3];

        /// <summary>
        /// Does nothing unless Stats has exactly four entries, so the slots keep their previous
        /// state. Slot i is hidden when Stats[i] is negative and shows Names[2] when it is zero.
        /// Otherwise slots 0 and 1 show the number, and slot 2 shows the "value_proportional_value"
        /// text built from Stats[3] and Stats[2]. For example, Stats {5, -1, 0, 9} shows 5, hides
        /// slot 1 and shows Names[2].
        /// </summary>
        public void Setup(WorldMapObjectViewVO viewVO)
        {
            if (viewVO.Stats.Length != 4)
            {
                return;
            }
            for (int i = 0; i < 3; i++)
            {
                if (viewVO.Stats[i] > -1)
                {
                    if (i == 2)
                    {
                        valueTexts[i].text = viewVO.Stats[i] == 0
                            ? viewVO.Names[2]
                            : Localize.Text("value_proportional_value", viewVO.Stats[i + 1].ToLocalizedNumber(), viewVO.Stats[i].ToLocalizedNumber());
                    }
                    else
                    {
                        valueTexts[i].text = viewVO.Stats[i] == 0
                        ? viewVO.Names[2]
                        : viewVO.Stats[i].ToLocalizedNumber();
                    }
                    
                    valueTexts[i].gameObject.SetActive(true);
                    sprites[i].gameObject.SetActive(true);
                }
                else
                {
                    valueTexts[i].gameObject.SetActive(false);
                    sprites[i].gameObject.SetActive(false);
                }
            }
        }
    }
}
