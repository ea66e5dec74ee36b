/*
 * Text component that shows the localized string for the key at Index in TextIds, formatted with
 * Hashtable, and announces each shown string through TextUpdated. A value set through
 * SetLocalizedText pins the text, and UpdateText then does nothing until Index is assigned again;
 * SetKey and Hashtable do not unpin it. Localization runs only in play mode: first at Start, then
 * whenever the key, index or Hashtable changes.
 */
using Elroria.Core.Localization;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.localization.constants;

namespace com.elroria.warlands.uiWidgets {

    [AddComponentMenu("UI/Localize Text")]
    public class UILocalizeText : Text {

        private const string TextIdNotFound = "Text ID not found";

        [HideInInspector]
        [SerializeField]
        private int index;

        [HideInInspector]
        public string[] TextIds;
        private Hashtable hashTable;
        public Hashtable Hashtable { get { return hashTable; } set { hashTable = value; UpdateText(); } }

        /// <summary>
        /// Indices at or beyond TextIds.Length are ignored; a valid one clears the pin and reloads
        /// the text.
        /// </summary>
        public int Index { get { return index; } set { if(TextIds.Length <= value) return; hasLocalizedText = false; index = value; UpdateText(); } }

        public event GenericEvent<string> TextUpdated;

        private bool hasLocalizedText;

        protected override void Start() {
            base.Start();
            UpdateText();
        }

        public string GetCurrentKey() {
            if(TextIds != null)
                return TextIds[index];
            return string.Empty;
        }

        public void SetKey(string key, int index = 0) {
            if(TextIds == null || TextIds.Length == 0) {
                // With no keys yet, a single-key array is created and the index argument is
                // ignored, so SetKey("a", 2) yields { "a" }.
                TextIds = new string[] { key };
            } else {
                TextIds[index] = key;
            }

            UpdateText();
        }

        public void UpdateText() {
            if(Application.isPlaying && TextIds != null && TextIds.Length > 0 && !hasLocalizedText) {
                string localizedText = CheckFallbackText(Elroria.Core.Localization.Localize.Text(TextIds[index], Hashtable));
                text = localizedText;
                TextUpdated.Fire(localizedText);
            }

        }

        public void SetLocalizedText( string value ) {
            hasLocalizedText = true;
            text = value;
            TextUpdated.Fire(value);
        }

        private string CheckFallbackText( string value ) {
            // An empty lookup becomes the Hashtable entries whose keys are listed in
            // HashtableConsts.All, followed by the not-found marker. With K mapped to 3, the
            // result is "3 K Text ID not found".
            if(string.IsNullOrEmpty(value)) {
                value = string.Empty;
                if(Hashtable != null) {
                    for(int i = 0; i < HashtableConsts.All.Length; i++) {
                        string key = HashtableConsts.All[i];
                        if(Hashtable.ContainsKey(key)) {
                            value += Hashtable[key] + " " + key + " ";
                        }
                    }
                }
                value += TextIdNotFound;
            }
                        return value;
        }
    }
}
