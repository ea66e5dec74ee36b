/*
 * Image variant that greys itself out when made non-interactable, swapping between the colour
 * captured at Awake and disabledColor.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace com.elroria.warlands.uiWidgets {
    [AddComponentMenu("UI/UIImage")]
    public class UIImage : Image {
        
        [SerializeField]
        private bool interactable = true;

        public bool Interactable {
            get { return interactable; }
            set {
                interactable = value;
                // Runs on every set, even when the value is unchanged. Only play mode recolours,
                // and re-enabling restores the Awake colour, discarding colour changes made since
                // then.
                Greyout(interactable);
            }
        }

        public Color disabledColor = new Color(0.784f, 0.784f, 0.784f, 0.502f);

        private Color tempColor;

        protected override void Awake() {
            base.Awake();
            tempColor = color;
        }

        private void Greyout(bool active) {
            if(Application.isPlaying) {
                color = active ? tempColor : disabledColor;
            }
        }
    }
}
