using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.uiWidgets
{
    /// <summary>
    /// A type of ProgressBar that has a label giving extra information about progress
    /// </summary>
    public class UIProgressBarText : MonoBehaviour
    {
        #region Properties
        
        /// <summary>
        /// Accessor for the text of the label
        /// </summary>
        public string Text{
            get {
                // With no label assigned, reading returns an empty string rather than null and
                // writing does nothing, so callers need no null check.
                if(this.textField != null){
                    return this.textField.text;
                } else {
                    return string.Empty;
                }
            }
            set
            {
                if(this.textField != null){
                    this.textField.text = value;
                }
            }
        }
        #endregion

        #region Private Fields
        [SerializeField]
        private Text textField = null;
        #endregion
    }
}
