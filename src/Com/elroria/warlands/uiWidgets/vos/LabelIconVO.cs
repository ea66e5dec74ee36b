using UnityEngine;
using System;
using UnityEngine.UI;

namespace com.elroria.warlands.uiWidgets.vos
{
    /// <summary>
    /// A vo holding the image and text info for a label and icon.
    /// </summary>
    [Serializable]
    public class LabelIconVO{
        /// <summary>
        /// Gets the image attached to this.
        /// </summary>
        public Image Image{
            get{
                // Unity's boolean conversion also treats destroyed objects as missing, so a
                // destroyed reference is looked up again from Parent.
                if(!this.image){
                    // GetComponentInChildren checks Parent itself first and then only its active
                    // children.
                    this.image = this.Parent.GetComponentInChildren<Image>();
                }
                return image;
            }
        }
        
        /// <summary>
        /// Gets the text attached to this.
        /// </summary>
        public Text Text{
            get{
                if(!this.text){
                    this.text = this.Parent.GetComponentInChildren<Text>();
                }
                return text;
            }
        }
        public RectTransform Parent{
            get{
                return this.parent;
            }
        }
        public bool Active{
            set{
                // Active toggles the whole Parent object. The getter reports activeSelf, which
                // ignores inactive ancestors.
                this.Parent.gameObject.SetActive(value);
            }
            get{
                return this.Parent.gameObject.activeSelf;
            }
        }
        [SerializeField]
        RectTransform parent = null;
        [SerializeField]
        Image image = null;
        [SerializeField]
        Text text = null;
    }
}
