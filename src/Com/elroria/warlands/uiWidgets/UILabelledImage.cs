/*
 * Serializable pair of an Image and a Text. The Sprite and Text properties cache a value and push
 * it to the matching widget when one is assigned, and either widget may be null.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.uiWidgets {
    [Serializable]
    public class UILabelledImage {

        [SerializeField]
        private Image image;
        public Image Image { get { return image; } }

        [SerializeField]
        private Text label;
        public Text Label { get { return label; } }

        private Sprite sprite;

        public Sprite Sprite {
            get { return sprite; }
            set {
                sprite = value;
                if(image != null) {
                    image.sprite = sprite;
                }
            }
        }

        private string text;
        public string Text {
            get { return text; }
            set {
                text = value;
                if(label != null) {
                    label.text = text;
                }
            }
        }

        public UILabelledImage( Sprite sprite, string text ) {
            Sprite = sprite;
            // A freshly constructed instance has no widgets assigned yet, so this only caches the
            // values.
            Text = text;
        }

        public void Setup(Sprite sprite, string text) {
            Sprite = sprite;
            Text = text;
        }

        public void Setup(UILabelledImage info) {
            // Copies the other instance's cached values, not what its widgets currently show.
            Sprite = info.Sprite;
            Text = info.Text;
        }
    }
}
