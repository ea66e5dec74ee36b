/*
 * InputField whose text follows its localized text component: while enabled, each localization
 * update is copied into the field and UTF-32 validation is attached.
 */
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.uiWidgets {
    [RequireComponent(typeof(UILocalizeText))]
    public class UIInputField : InputField {

        /// <summary>
        /// Null when the assigned text component is not a UILocalizeText.
        /// </summary>
        public UILocalizeText LocalizeText { get { return m_TextComponent as UILocalizeText; } }

        protected override void OnEnable() {
            base.OnEnable();
            LocalizeText.TextUpdated += SetPreviewText;
       

            onValidateInput += InputFieldHelper.ValidateUtf32;
        }
        protected override void OnDisable() {
            base.OnDisable();
            LocalizeText.TextUpdated -= SetPreviewText;

            // Clears every validator, including any added elsewhere, not only ValidateUtf32.
            onValidateInput = null;
        }

        private void SetPreviewText(string value) {
            text = value;
        }
    }
}
