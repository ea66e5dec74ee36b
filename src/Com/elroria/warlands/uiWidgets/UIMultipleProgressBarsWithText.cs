/*
 * Builds a row of progress bars from a prefab fetched through AssetProvider, parents them under a
 * layout transform and sets their values by position, next to a plain label.
 */
using com.elroria.warlands.assetprovider;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.uiWidgets {
    [RequireComponent(typeof(UIHorizontalScrollPanel))]
    public class UIMultipleProgressBarsWithText : MonoBehaviour {
        [SerializeField]
        private int nBars;
        [SerializeField]
        private string barPrefabName;
        [SerializeField]
        private UILocalizeText labelText;
        [SerializeField]
        private Transform layoutGroupT;
        
        private List<Slider> progressBars;
        private GameObject progressBarPrefab;

        public void Awake() {
            if(AssetProvider.Instance != null) {
                // The prefab arrives through the BarPrefabRetrieved callback; without an
                // AssetProvider it is never set, and AddProgressBar has nothing to instantiate.
                AssetProvider.Instance.GetAsset<GameObject>(barPrefabName, BarPrefabRetrieved);
            }
            progressBars = new List<Slider>();
        }

        public string Text {
            get { return labelText != null ? labelText.text : string.Empty; }
            set {
                if(labelText != null) {
                    // Writes the raw string, bypassing the label's localization.
                    labelText.text = value;
                }
            }
        }

        public void AddProgressBar(Sprite sprite = null, int value = 0) {
            Slider tempBar = GameObject.Instantiate(progressBarPrefab).GetComponent<Slider>();
            ((Image)tempBar.targetGraphic).sprite = sprite;
            tempBar.value = value;
            tempBar.transform.SetParent(layoutGroupT);
            progressBars.Add(tempBar);
        }

        public void RecalculateBars( int[] values ) {
            // Stops at the shorter length: with 5 values and 3 bars, only the first 3 bars change.
            for(int i = 0; i < values.Length && i < progressBars.Count; i++) {
                progressBars[i].value = values[i];
            }
        }

        public void BarPrefabRetrieved( GameObject progressBar ) {
            progressBarPrefab = progressBar;
        }
    }
}
