using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Diagnostics;

namespace com.elroria.warlands.uiWidgets
{
    /// <summary>
    /// A special button that only has one text field, makes localization and manipulation of the text easier
    /// </summary>
    public class UITextButton : Button
    {
        /// <summary>
        /// A reference to the text this button contains. Get the reference dynamically if not set.
        /// </summary>
        /// <value>The text.</value>
        public Text Text {
            get
            { 
                if(text == null)
                {
                    text = transform.GetComponentInChildren<Text>();
                }
                return text;
            }
            set
            {
                text = value;
            }
        }

        /// <summary>
        /// If this button is localizable, get the text field, else null.
        /// </summary>
        /// <value> The UILocalizeText component. </value>
        public UILocalizeText LocalizeText
        {
            get
            {
                return Text as UILocalizeText == null ? null : Text as UILocalizeText;
            }
        }

        /// <summary>
        /// Sets the localization key for this text. Only works if the text is an UILocalizeText
        /// </summary>
        public void Localize(string key, Hashtable hashtable = null)
        {
            UILocalizeText localizeText = this.LocalizeText;
            if(localizeText != null)
            {
                localizeText.SetKey(key);
                if(hashtable != null)
                {
                    localizeText.Hashtable = hashtable;
                }
            }
        }
        
        /// <summary>
        /// Warns the missing label.
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        private void WarnAboutMissingLabel()
        {
#if UNITY_EDITOR
            if(text == null)
                UnityEngine.Debug.LogWarning("No text field found on UITextButton: "+ gameObject.name, gameObject);
#endif
        }
        [SerializeField]
        private Text text = null;
    }
}
