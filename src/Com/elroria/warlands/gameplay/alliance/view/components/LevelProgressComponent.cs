/*
 * Fills the row that compares a research buff before and after an upgrade. ShowDefaultState shows
 * a left value, an arrow and a right value. ShowDiscoveredState and ShowRunningState instead show
 * one value in singleText. Each method first toggles which of the four objects are visible, then
 * sets the {AMOUNT} placeholder of the visible texts. Values are formatted according to each
 * buff's ValueType.
 */
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.alliance.view.components
{
    public class LevelProgressComponent : MonoBehaviour
    {
        /// <summary>
        /// The arrow
        /// </summary>
        [SerializeField]
        private GameObject arrow;
        /// <summary>
        /// First Value Text
        /// </summary>
        [SerializeField]
        private UILocalizeText leftText;
        /// <summary>
        /// Second values Text
        /// </summary>
        [SerializeField]
        private UILocalizeText rightText;
        /// <summary>
        /// Single Value/Discovered Text
        /// </summary>
        [SerializeField]
        private UILocalizeText singleText;

        /// <summary>
        /// nextValueVO must not be null. When currentValueVO is null, the left side shows 0,
        /// formatted with the next buff's value type, so a first level reads as going from 0 to the
        /// next value.
        /// </summary>
        public void ShowDefaultState(BuffXmlNodeVO currentValueVO, BuffXmlNodeVO nextValueVO)
        {
            this.rightText.gameObject.SetActive(true);
            this.leftText.gameObject.SetActive(true);
            this.arrow.SetActive(true);
            this.singleText.gameObject.SetActive(false);

            string currentValue;
            if (currentValueVO != null)
            {
                currentValue = TextDisplayFormatter.FormatValue(currentValueVO.Value, currentValueVO.ValueType);
            }
            else
            {
                currentValue = TextDisplayFormatter.FormatValue(0, nextValueVO.ValueType);
            }

            string nextValue = TextDisplayFormatter.FormatValue(nextValueVO.Value, nextValueVO.ValueType);

            // Each text replaces its {AMOUNT} placeholder with the formatted value.
            this.leftText.Hashtable = new System.Collections.Hashtable()
            {
                {"{AMOUNT}", currentValue}
            };

            this.rightText.Hashtable = new System.Collections.Hashtable()
            {
                {"{AMOUNT}", nextValue}
            };
        }

        /// <summary>
        /// Used for a research with no further level. It shows the value that applies at the active
        /// level.
        /// </summary>
        public void ShowDiscoveredState(BuffXmlNodeVO buffXmlNodeVO)
        {
            this.rightText.gameObject.SetActive(false);
            this.leftText.gameObject.SetActive(false);
            this.arrow.SetActive(false);
            this.singleText.gameObject.SetActive(true);

            string valueText = TextDisplayFormatter.FormatValue(buffXmlNodeVO.Value, buffXmlNodeVO.ValueType);
            
            this.singleText.Hashtable = new System.Collections.Hashtable()
            {
                {"{AMOUNT}", valueText}
            };
        }

        /// <summary>
        /// The view passes the active level's first buff while that research's next level is in
        /// progress.
        /// </summary>
        public void ShowRunningState(BuffXmlNodeVO buffXmlNodeVO)
        {

            this.rightText.gameObject.SetActive(false);
            this.leftText.gameObject.SetActive(false);
            this.arrow.SetActive(false);
            this.singleText.gameObject.SetActive(true);

            // Formats the buff's value according to its ValueType, the same way as the other two
            // states.
            string nextValue = TextDisplayFormatter.FormatValue(buffXmlNodeVO.Value, buffXmlNodeVO.ValueType);

            this.singleText.Hashtable = new System.Collections.Hashtable()
            {
                {"{AMOUNT}", nextValue}
            };
        }
    }
}
