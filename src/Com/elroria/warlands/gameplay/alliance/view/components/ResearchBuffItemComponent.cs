using com.elroria.warlands.utils.helpers;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.alliance.view.components
{
    /// <summary>
    /// One row showing a localized property name and its formatted value.
    /// </summary>
    public class ResearchBuffItemComponent : MonoBehaviour
    {
        /// <summary>
        /// Name Display
        /// </summary>
        [SerializeField]
        private Text nameText;
        /// <summary>
        /// Value Display
        /// </summary>
        [SerializeField]
        private Text valueText;

        protected void Awake()
        {

        }

        /// <summary>
        /// Sets Name and Value Display
        /// </summary>
        /// <param name="propertyId">Id to localize</param>
        /// <param name="value">Value to display</param>
        /// <param name="valueType">Formatting</param>
        public void FillItem(int propertyId, double value, string valueType)
        {
            // The property id itself is used as the localization key.
            nameText.text = Localize.Text(propertyId.ToString());
            // The value is narrowed to float for formatting, so very large or very precise doubles
            // lose precision.
            string valueString = TextDisplayFormatter.FormatValue((float)value, valueType);
            valueText.text = valueString;
        }

    }
}
